/*
 * Provides an options dialog that edits the session's AppSettings: login, phone options, three
 * min/max wait intervals in seconds and a blocked-URL filter. On load, SetCfg copies the settings
 * into the controls, and then SdhInit is set so the phone-filter preview starts updating. The
 * phone format, the phone-initial filter and the save-only-with-phone flag are written to
 * Session.Cfg as soon as they change. The remaining fields are parsed and written only when OK is
 * clicked.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Obsalin
{
    public partial class FrmBizooRoSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Holds the settings being edited; handlers write straight into Session.Cfg, so changes
        /// made before OK are not rolled back.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the text and selection events raised by filling
        /// the controls do not rebuild the preview before all values are in place.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmBizooRoSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registers the form in App.TranslateForms and then applies the current translated
            // texts once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs even before SdhInit is set, so selecting the stored format in SetCfg also
            // writes it back to the config.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;

            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmBizooRoSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);

            SdhInit = true;

            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings without saving it. Because SdhInit is
            // already true, the phone format and filter still reach Session.Cfg through their
            // change handlers.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got (0, 2 or 3), so the debug log shows which stage threw.
            var n = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                n = 2;
                // A box whose text is still its own control name gets 30 for a minimum or 60 for a
                // maximum, so Convert.ToInt32 receives a number.
                if (IntervalListMin.Text == nameof(IntervalListMin)) IntervalListMin.Text = "30";
                if (IntervalListMax.Text == nameof(IntervalListMax)) IntervalListMax.Text = "60";
                if (IntervalNextPageMin.Text == nameof(IntervalNextPageMin)) IntervalNextPageMin.Text = "30";
                if (IntervalNextPageMax.Text == nameof(IntervalNextPageMax)) IntervalNextPageMax.Text = "60";
                if (IntervalDetailMin.Text == nameof(IntervalDetailMin)) IntervalDetailMin.Text = "30";
                if (IntervalDetailMax.Text == nameof(IntervalDetailMax)) IntervalDetailMax.Text = "60";
                // Drops one trailing ';' from the URL list, so "a;b;" is stored as "a;b".
                if (FilterUrls.Text.Right(1) == ";")
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                n = 3;
                Session.Cfg.Username = Username.Text;
                // The password is kept encrypted in the config, and SetCfg decrypts it back for
                // display.
                Session.Cfg.Password = Password.Text.EncryptRSA("PASSWORD_KEY_PLACEHOLDER");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric text. Fields assigned before the failing
                // one stay changed in Session.Cfg.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"#{n}: {ex.Message}", nameof(btnOK_Click));
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // input.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The password box is cleared first, so an empty stored password leaves it blank
            // instead of showing a previous value.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("PASSWORD_KEY_PLACEHOLDER");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var ct = CT.Current;
            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Rebuilds the preview label from the phone format and the ';'-separated filter, and saves
        /// the cleaned filter to Session.Cfg.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var onlyNumbers = "";
            try
            {
                // Removes newlines so the filter can be split on ';' alone.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\n", "");
                // Update CFg
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // Validate
                if (string.IsNullOrEmpty(PhoneFormat.Text) == false &&
                    string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // Uses the part of the format that StringHelper.GetBetween selects between "+"
                    // and " " as a prefix for every filter entry.
                    var regex = StringHelper.GetBetween(PhoneFormat.Text, "+", " ");

                    var l = new List<string>();
                    // StringSplitOptions.None keeps empty entries. For example, with prefix P, the
                    // filter "9;8;" gives "P9;", "P8;" and "P;" on separate lines.
                    var values = FilterPhoneInitial.Text.Split(new[] { ";" }, StringSplitOptions.None);
                    foreach (var s in values)
                        l.Add(regex + s + ";");

                    onlyNumbers = string.Join("\n", l);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the label then shows the translated hint with an
                // empty preview.
                App.Debug(ex.Message, nameof(SetFilterPhoneInitial));
            }

            // Runs on every path, so the hint text is shown even when the format or the filter is
            // empty.
            FilterPhoneInitialInfo.Text = onlyNumbers + " " + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the base
            // form disposes.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
