using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmBizooRoSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = Place(TabOptions, new UILabel(), 10, 10, 300);
            LblUsername = Place(TabOptions, new UILabel(), 20, 40, 100);
            Username = Place(TabOptions, new UITextBox(), 130, 38, 220);
            LblPassword = Place(TabOptions, new UILabel(), 20, 70, 100);
            Password = Place(TabOptions, new UITextBox { UseSystemPasswordChar = true }, 130, 68, 220);
            LblOptions = Place(TabOptions, new UILabel(), 10, 105, 300);
            IsSaveOnlyHasPhone = Place(TabOptions, new UICheckBox(), 20, 130, 330);
            LblPhoneFormat = Place(TabOptions, new UILabel { Text = "Phone format" }, 20, 160, 100);
            PhoneFormat = Place(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 130, 158, 220);
            PhoneFormat.Items.AddRange(new object[] { "+63 9XX XXX XXXX", "+63 2 XXXX XXXX" });
            LblFilterPhoneInitial = Place(TabOptions, new UILabel { Text = "Phone initials" }, 20, 190, 100);
            FilterPhoneInitial = Place(TabOptions, new UITextBox(), 130, 188, 220);
            FilterPhoneInitialInfo = Place(TabOptions, new UILabel { Height = 45 }, 130, 215, 330);
            LblInterval = Place(TabOptions, new UILabel(), 10, 265, 300);
            LblIntervalList = Place(TabOptions, new UILabel(), 20, 295, 100);
            IntervalListMin = Place(TabOptions, new UITextBox(), 130, 293, 50);
            uiLabel11 = Place(TabOptions, new UILabel { Text = "-" }, 185, 295, 15);
            IntervalListMax = Place(TabOptions, new UITextBox(), 205, 293, 50);
            LblSecond1 = Place(TabOptions, new UILabel(), 260, 295, 80);
            LblIntervalNextPage = Place(TabOptions, new UILabel(), 20, 325, 100);
            IntervalNextPageMin = Place(TabOptions, new UITextBox(), 130, 323, 50);
            uiLabel7 = Place(TabOptions, new UILabel { Text = "-" }, 185, 325, 15);
            IntervalNextPageMax = Place(TabOptions, new UITextBox(), 205, 323, 50);
            LblSecond2 = Place(TabOptions, new UILabel(), 260, 325, 80);
            LblIntervalDetail = Place(TabOptions, new UILabel(), 20, 355, 100);
            IntervalDetailMin = Place(TabOptions, new UITextBox(), 130, 353, 50);
            uiLabel1 = Place(TabOptions, new UILabel { Text = "-" }, 185, 355, 15);
            IntervalDetailMax = Place(TabOptions, new UITextBox(), 205, 353, 50);
            LblSecond3 = Place(TabOptions, new UILabel(), 260, 355, 80);
            BtnReset = Place(TabOptions, new UISymbolButton(), 20, 395, 160);
            LblFilterUrls = Place(TabFilters, new UILabel(), 10, 10, 440);
            FilterUrls = Place(TabFilters, new UITextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Height = 360 }, 10, 38, 440);

            Load += FrmBizooRoSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            btnOK.Click += btnOK_Click;

            ClientSize = new Size(480, 500);
            Controls.Add(Tab1);
            Tab1.BringToFront();
        }

        private static T Place<T>(Control parent, T control, int x, int y, int width) where T : Control
        {
            control.SetBounds(x, y, width, control.Height);
            parent.Controls.Add(control);
            return control;
        }
    }
}
