/*
 * A settings form that shows an AppSession's configuration and writes some edits straight back to
 * Session.Cfg. On Load, SetCfg copies Session.Cfg into the controls, and only after that is
 * SdhInit set so that phone-format and phone-prefix edits rebuild the preview label through
 * SetFilterPhoneInitial. Change handlers for the phone format, the save-only-with-phone checkbox
 * and the prefix list copy their values into Session.Cfg as they fire. Reset fills the controls
 * from a new AppSettings, and the form registers itself for translation when it is built.
 */
using Obsalin;
using System;
using System.Collections.Generic;
using System.Linq;
using Sunny.UI;
using static Extensions;

namespace Obsalin
{
    public partial class FrmTsikotComSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so the change events that SetCfg
        /// triggers do not rebuild the preview while the controls are only partly filled.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmTsikotComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Adding the form to App.TranslateForms lets TranslateForm be called again on this
            // instance, so the method must stay safe to repeat.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs on every index change, including the one SetCfg makes, so loading or
            // resetting also writes the shown format back into Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmTsikotComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // After Load, SdhInit is true, so the change events fired here copy the default
            // format, checkbox and prefix list into Session.Cfg.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "\0";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // The password box is replaced by the decrypted value only when a password is stored.
            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("\0\0\0\0");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text      = cfg.IntervalListMin.ToString();
            IntervalListMax.Text      = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text  = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text  = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text    = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text    = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text           = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var Lang = BaseConfig<CT>.Current;

            Text                    = Lang.Options;
            TabOptions.Text         = Lang.Options;
            TabFilters.Text         = Lang.Filters;
            LblLogin.Text           = Lang.Login;
            LblUsername.Text        = Lang.Username;
            LblPassword.Text        = Lang.Password;
            LblOptions.Text         = Lang.Options;
            IsSaveOnlyHasPhone.Text = Lang.IsSaveOnlyHasPhone;
            LblInterval.Text        = Lang.Interval;
            LblIntervalList.Text    = Lang.GetList;
            LblIntervalNextPage.Text= Lang.NextPage;
            LblIntervalDetail.Text  = Lang.GetDetail;
            LblSecond1.Text         = Lang.Seconds;
            LblSecond2.Text         = Lang.Seconds;
            LblSecond3.Text         = Lang.Seconds;
            LblFilterUrls.Text      = Lang.FilterBlockedUrls;
            BtnReset.Text           = Lang.ResetDefault;
        }

        /// <summary>
        /// Builds a regex alternation from the prefix lines. For a taken pattern P and lines "12"
        /// and "34", output is "P12[-\s]?\s?|P34[-\s]?".
        /// </summary>
        public void SetFilterPhoneInitial ()
        {
            var output = "";
            string pattern;
            try {
                // Removing carriage returns leaves pure newline-separated lines, so Windows line
                // endings do not end up inside the pattern.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\r", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // The part of the format between "^(" and the first "[-\s]?" becomes the
                    // prefix put before every line.
                    pattern = StringHelper.GetBetween(PhoneFormat.Text, "^(", "[-\\s]?");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false) 
                    {
                        // StringSplitOptions.None keeps empty entries, so a trailing newline adds
                        // an item that is only P followed by "[-\s]?".
                        var arrInitial = FilterPhoneInitial.Text.Split(new string[] { "\n" }, StringSplitOptions.None);

                        var patternArr = new List<string>();
                        foreach (var item in arrInitial) {
                            patternArr.Add($"{pattern}{item}[-\\s]?");
                        }
                        output = string.Join("\\s?|", patternArr);
                    }
                }
            }
            catch (Exception ex) {
                // If an error occurs, output keeps the value it had, which is empty unless the
                // join already ran, and the label is still updated below.
                App.Debug("ERR SetFilterPhoneInitial\n" + ex.Message, "Setting");
            }

            // The localized PhoneInitial text is always appended, even when output is empty.
            FilterPhoneInitialInfo.Text = output + "\n" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
