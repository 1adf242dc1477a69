/*
 * Drives the Options dialog of a live FrmTsikotCom. WithOptions clicks Options, finds the dialog
 * with a polling timer, runs the test's steps on it and rethrows their failure once the window is
 * closed. Private controls are reached by field name through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

/// <summary>The options dialog, opened from the window's Options button.</summary>
public class FrmBizooRoSettingTests : WindowTest
{
    /// <summary>
    /// Reads a private instance field by its control name; a wrong name makes GetField return null,
    /// and GetValue then throws.
    /// </summary>
    private static T Field<T>(Form dialog, string name) =>
        (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);

    private static string Text(Form dialog, string name) => Field<Control>(dialog, name).Text;

    private static void Type(Form dialog, string name, string text) => Field<Control>(dialog, name).Text = text;

    /// <summary>
    /// PerformClick raises the button's Click handlers, so OK and Cancel act as if they were
    /// pressed.
    /// </summary>
    private static void Click(Form dialog, string button) => Field<Button>(dialog, button).PerformClick();

    /// <summary>Clicks Options on a window of the session and runs act on the dialog while it is shown; act closes it.</summary>
    private static void WithOptions(AppSession session, Action<Form> act)
    {
        using (var form = new FrmTsikotCom(session))
        using (var timer = new Timer { Interval = 50 })
        {
            form.Show();
            var shown = false;
            ExceptionDispatchInfo failure = null;
            // The tick lets act reach the dialog while the Options click has not yet returned.
            timer.Tick += (sender, e) =>
            {
                // TranslateForms is static and keeps dialogs from earlier openings, so only the
                // last visible one counts.
                var dialog = App.TranslateForms.OfType<FrmBizooRoSetting>().LastOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopping the timer first keeps a later tick from running act again while act
                // waits on a message box.
                timer.Stop();
                shown = true;
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    // Capturing the exception keeps its original stack. Closing the dialog lets
                    // the Options click return, so the failure can be rethrown afterwards.
                    failure = ExceptionDispatchInfo.Capture(ex);
                    dialog.Close();
                }
            };
            timer.Start();
            form.BtnOtherOptions.PerformClick();
            form.Close();
            failure?.Throw();
            Assert.True(shown, "Options opened no dialog");
        }
    }

    [Fact]
    public void OkStoresEveryFieldWhichTheNextOpeningAndStartShow()
    {
        var session = NewSession();
        // The stored username checks that the dialog loads the session's values.
        session.Cfg.Username = "juan";
        WithOptions(session, dialog =>
        {
            Assert.Equal("juan", Text(dialog, "Username"));
            Assert.Equal("Get list", Text(dialog, "LblIntervalList"));
            Type(dialog, "Username", "maria");
            Type(dialog, "Password", "s3cret");
            Field<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
            // Index 0 is the first PhoneFormat item, and the config must store that item's text.
            Field<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
            Type(dialog, "FilterPhoneInitial", "917");
            Type(dialog, "IntervalListMin", "11");
            Type(dialog, "IntervalListMax", "12");
            Type(dialog, "IntervalNextPageMin", "13");
            Type(dialog, "IntervalNextPageMax", "14");
            Type(dialog, "IntervalDetailMin", "15");
            Type(dialog, "IntervalDetailMax", "16");
            Type(dialog, "FilterUrls", "https://ads.example/*");
            Click(dialog, "btnOK");
        });

        // The checks read the session back from test.json, so OK must have saved it to disk.
        var cfg = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("test.json")).Cfg;
        Assert.Equal("maria", cfg.Username);
        // The password must not be stored as typed, yet the next opening must show s3cret again.
        Assert.NotEqual("s3cret", cfg.Password);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        Assert.Equal("+63 9XX XXX XXXX", cfg.PhoneFormat);
        Assert.Equal("917", cfg.FilterPhoneInitial);
        Assert.Equal(new[] { 11, 12, 13, 14, 15, 16 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax,
            cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
        Assert.Equal("https://ads.example/*", cfg.FilterUrls);

        // A fresh session built from the saved config proves that the values come back from
        // storage, not from the open dialog.
        WithOptions(new AppSession("test", "Test", cfg), dialog =>
        {
            Assert.Equal("s3cret", Text(dialog, "Password"));
            Assert.Equal("16", Text(dialog, "IntervalDetailMax"));
            Click(dialog, "btnCancel");
        });
    }

    [Fact]
    public void IntervalThatIsNotANumberIsShownAndTheDialogStaysOpenUntilItIsMended()
    {
        var session = NewSession();
        Form error = null;
        using (var fix = new Timer { Interval = 50 })
        {
            WithOptions(session, dialog =>
            {
                Type(dialog, "Username", "maria");
                Type(dialog, "IntervalListMin", "11");
                Type(dialog, "IntervalNextPageMin", "soon");
                Type(dialog, "FilterUrls", "https://ads.example/*");
                fix.Tick += (sender, e) =>
                {
                    // The error box is found as another open form that has the dialog's caption.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog && f.Text == dialog.Text);
                    box?.Close();
                    // Ticks before the box appears return. The first tick that finds the box
                    // closes and records it. The next tick finds no box, so it mends the field and
                    // presses OK again, which closes the dialog.
                    error = error ?? box;
                    if (box != null || error == null)
                        return;
                    fix.Stop();
                    Type(dialog, "IntervalNextPageMin", "13");
                    Click(dialog, "btnOK");
                };
                fix.Start();
                Click(dialog, "btnOK");
            });
        }

        Assert.NotNull(error);
        // App.Debug writes "[source] message", so the failure must be logged by btnOK_Click with a
        // message starting "#3:".
        Assert.Contains("[btnOK_Click] #3:", Debug.ToString());
        // After the second OK, the session in memory holds every field, including those typed
        // before the failing attempt.
        Assert.Equal("maria", session.Cfg.Username);
        Assert.Equal(11, session.Cfg.IntervalListMin);
        Assert.Equal(13, session.Cfg.IntervalNextPageMin);
        Assert.Equal("https://ads.example/*", session.Cfg.FilterUrls);
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        var session = NewSession();
        session.Cfg.Username = "juan";
        session.Cfg.IntervalDetailMax = 60;
        WithOptions(session, dialog =>
        {
            // Reset must replace the stored juan and 60 with the defaults: an empty username and
            // 5.
            Click(dialog, "BtnReset");
            Assert.Equal("", Text(dialog, "Username"));
            Assert.Equal("5", Text(dialog, "IntervalDetailMax"));
            Click(dialog, "btnCancel");
        });
    }

    [Fact]
    public void PhoneInitialPreviewFollowsTheChosenFormat()
    {
        WithOptions(NewSession(), dialog =>
        {
            Field<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
            Type(dialog, "FilterPhoneInitial", "917;918");
            // With the first format, 917;918 must preview as 63917; and 63918; on two lines,
            // followed by the Phone initials text.
            Assert.Equal("63917;\n63918; Phone initials", Text(dialog, "FilterPhoneInitialInfo"));
            Click(dialog, "btnCancel");
        });
    }

    /// <summary>The other version of the dialog, which the program does not open, takes one initial a line.</summary>
    [Fact]
    public void OtherVersionKeepsOnePhoneInitialALine()
    {
        // FrmTsikotComSetting is built directly on the session; its PhoneFormat items are regular
        // expressions and its initials box is multi-line.
        var session = NewSession();
        session.Cfg.PhoneFormat = @"^(\+63[-\s]?9\d{2}[-\s]?\d{3}[-\s]?\d{4})$";
        session.Cfg.FilterPhoneInitial = "917\n918";
        using (var dialog = new FrmTsikotComSetting(session))
        {
            dialog.Show();
            // Showing the dialog runs its Load handler, which must leave the stored initials as
            // they were.
            Assert.Equal("917\n918", session.Cfg.FilterPhoneInitial);
            Assert.Equal(@"\+63917[-\s]?\s?|\+63918[-\s]?" + "\nPhone initials", Text(dialog, "FilterPhoneInitialInfo"));
        }
    }
}
