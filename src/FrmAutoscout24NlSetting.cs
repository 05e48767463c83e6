/*
 * Settings dialog that copies an AppSettings object into its controls, mirrors some edits straight
 * into Session.Cfg, and commits the rest when OK is clicked. Load fills the controls through
 * SetCfg and only then sets SdhInit, so the change handlers that call SetFilterPhoneInitial stay
 * quiet while the form is first filled. After load, Reset runs the same SetCfg with fresh
 * defaults, and those handlers then write phone settings into Session.Cfg at once. OK parses the
 * interval boxes and stamps Session.LastUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obsalin
{
    public partial class FrmAutoscout24NlSetting : Sunny.UI.UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls; the handlers check it before rebuilding
        /// the phone-prefix preview.
        /// </summary>
        private bool SdhInit = false;
        private IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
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

        /// <summary>
        /// The login label and fields are disabled here and never re-enabled in this class. The
        /// form registers itself in App.TranslateForms before its first translation.
        /// </summary>
        public FrmAutoscout24NlSetting(AppSession session)
        {
            InitializeComponent();
            this.LblLogin.Enabled = false;
            this.LblPassword.Enabled = false;
            this.LblUsername.Enabled = false;
            this.Password.Enabled = false;
            this.Username.Enabled = false;
            Session = session;
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Writes the chosen format into Session.Cfg whenever it runs, even before SdhInit is set;
        /// only the preview refresh is gated.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmAutoscout24NlSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Shows the AppSettings defaults without replacing Session.Cfg. Because SdhInit is already
        /// true, the change handlers fired by SetCfg do copy the phone format and prefixes into
        /// Session.Cfg immediately.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// Phone settings are saved first, so they stay saved even if a later interval value fails
        /// to parse.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Marks progress for the debug message: 0 while reading phone fields, 2 while filling
            // blanks, 3 while parsing.
            int step = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                step = 2;
                // A blank minimum becomes 1 and a blank maximum becomes 2, and these values are
                // written back into the boxes.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "2";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "2";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "2";
                // Only one trailing comma is removed, so "a,b,," is stored as "a,b,".
                if (StringHelper.Right(FilterUrls.Text, 1) == ",") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                step = 3;
                Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on text that is not a number or is out of Int32 range.
                // Any fields assigned before the failure keep their new values, and LastUpdate is
                // left unchanged.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug($"btnOK_Click.Step: {step}. Message: {ex.Message}", "2023-12-15 15:15");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Accepts any AppSettings instance: the session's own on Load, or a fresh one on Reset.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches the stored text, which leaves no
            // format selected.
            this.PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            CT ct = Sunny.UI.BaseConfig<CT>.Current;
            this.Text = ct.Options;
            this.TabOptions.Text = ct.Options;
            this.TabFilters.Text = ct.Filters;
            this.LblOptions.Text = ct.Options;
            this.IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            this.LblInterval.Text = ct.Interval;
            this.LblIntervalList.Text = ct.GetDetail;
            this.LblIntervalNextPage.Text = ct.NextPage;
            this.LblIntervalDetail.Text = ct.GetDetail;
            this.LblSecond1.Text = ct.Seconds;
            this.LblSecond2.Text = ct.Seconds;
            this.LblSecond3.Text = ct.Seconds;
            this.LblFilterUrls.Text = ct.FilterBlockedUrls;
            this.BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Removes spaces from the prefix box and stores the result in Session.Cfg. It then shows
        /// one pattern per comma-separated prefix, built from the bracketed part of the phone
        /// format.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string preview = "";
            try
            {
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    var format = StringHelper.GetBetween(PhoneFormat.Text, "[", "]");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries. With format text F, "6,7"
                        // gives "F6*, F7*", while "6," gives "F6*, F*".
                        var initials = FilterPhoneInitial.Text.Split(new[] { "," }, StringSplitOptions.None);
                        var patterns = new List<string>();
                        foreach (string initial in initials)
                        {
                            patterns.Add(format + initial + "*");
                        }
                        preview = String.Join(", ", patterns);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("SetFilterPhoneInitial(): " + ex.Message, "2023-12-17 12:50");
            }
            // Runs even after an exception or when either box is empty; in that case the preview
            // is blank and the label starts with " => ".
            FilterPhoneInitialInfo.Text = $"{preview} => {Sunny.UI.BaseConfig<CT>.Current.PhoneInitial}";
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer,
        /// and then always lets the base form release its own resources.
        /// </summary>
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
