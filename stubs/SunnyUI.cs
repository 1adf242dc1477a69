// Stand-in for the SunnyUI control library (Sunny.UI), which is not served here: the controls the
// forms use as thin subclasses of the Windows Forms controls, the edit dialog and BaseConfig<T>.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>
    /// A dialog with OK and Cancel buttons at its foot; derived forms wire btnOK. As on .NET, OK sets DialogResult
    /// before their handlers and closes after them unless one set it back to None (Mono would close before them).
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK" };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(foot);
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Font = new Font(FontFamily.GenericSansSerif, 9F);
            btnOK.Click += (sender, e) => DialogResult = DialogResult.OK;
        }

        public new DialogResult DialogResult { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            btnOK.Click += (sender, args) =>
            {
                if (DialogResult != DialogResult.None)
                    base.DialogResult = DialogResult;
            };
            base.OnLoad(e);
        }
    }

    /// <summary>One shared instance of a settings class, read through Current.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = new T());
    }
}
