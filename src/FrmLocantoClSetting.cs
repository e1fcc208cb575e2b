/*
 * A settings dialog that shows the session's configuration in its controls and writes some edits
 * straight back into that configuration. On Load, SetCfg copies each setting from Session.Cfg into
 * a control, then SdhInit is set and SetFilterPhoneInitial builds the phone-prefix preview. From
 * then on, changing the phone format or the prefix text rebuilds that preview. BtnReset fills the
 * controls from a new AppSettings instance. TranslateForm sets label texts from CT.Current.
 */
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.DevTools.Dom;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoClSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg both supplies the values shown and receives the phone format,
        /// prefix filter and save-only-with-phone flag.
        /// </summary>
        private AppSession Session;

        /// <summary>
        /// Stays false until Load has filled the controls, so events raised while SetCfg assigns
        /// values do not rebuild the prefix preview early.
        /// </summary>
        private bool SdhInit = false;

        private IContainer components = null;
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

        /// <summary>
        /// Registers the form in App.TranslateForms and applies the current language once. The tab
        /// pages take the form's BackColor.
        /// </summary>
        public FrmLocantoClSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Writes the selected format to the config on every change, even before SdhInit is set;
        /// the preview is rebuilt only after Load.
        /// </summary>
        void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// The order matters: SetCfg must run before SdhInit becomes true, and the preview is then
        /// built once from the loaded values.
        /// </summary>
        private void FrmLocantoClSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only the controls are refilled from defaults here. Session.Cfg changes only through the
        /// handlers that the control changes trigger.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                this.SetFilterPhoneInitial();
        }

        #region Methods
        /// <summary>
        /// Copies every setting into its control. The interval numbers are shown as plain ToString
        /// text.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // Cleared first, so an empty stored password does not leave the previous text in the
            // box.
            this.Password.Text = "";

            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when no item matches cfg.PhoneFormat, and that value is
            // assigned as the index.
            this.PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // Only a non-empty stored password is decrypted with DecryptRSA. The key comes from
            // Module1.SERT.
            if (!string.IsNullOrEmpty(cfg.Password))
                this.Password.Text = cfg.Password.DecryptRSA(Module1.SERT(@"1609ff658a88f850e4183683ccf2bb650e50c7bf055ec07b626096fb574c57885427a77999e0b36b91ed0e7239", 1474123433));

            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            this.FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Labels that repeat, such as the three seconds labels, all get the same translated text.
        /// </summary>
        public void TranslateForm()
        {
            var cfg = CT.Current;
            this.Text = cfg.Options;
            this.TabOptions.Text = cfg.Options;
            this.TabFilters.Text = cfg.Filters;
            this.LblLogin.Text = cfg.Login;
            this.LblUsername.Text = cfg.Username;
            this.LblPassword.Text = cfg.Password;
            this.LblOptions.Text = cfg.Options;
            this.IsSaveOnlyHasPhone.Text = cfg.IsSaveOnlyHasPhone;
            this.LblInterval.Text = cfg.Interval;
            this.LblIntervalList.Text = cfg.GetList;
            this.LblIntervalNextPage.Text = cfg.NextPage;
            this.LblIntervalDetail.Text = cfg.GetDetail;

            this.LblSecond1.Text = cfg.Seconds;
            this.LblSecond2.Text = cfg.Seconds;
            this.LblSecond3.Text = cfg.Seconds;

            this.LblFilterUrls.Text = cfg.FilterBlockedUrls;

            this.BtnReset.Text = cfg.ResetDefault;
        }

        /// <summary>
        /// Cleans the prefix text, saves it to the config and shows a preview. To build the
        /// preview, it takes the text between two markers in the format as a mask. It splits the
        /// prefixes on a separator and appends each one to the mask with a fixed suffix, then joins
        /// the results. An empty format or empty prefix text leaves the preview empty.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var v = "";

            try
            {
                // The text is rewritten in the box as well as stored, so the config and the
                // control hold the same cleaned value.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("\uF12D", 642969866), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    var mask = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("\uF5D7", 2006447615), Module1.SERT("輥", 1252364044));

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var lstInitial = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("㑦", 1329804381) }, StringSplitOptions.None);
                        var lstInitialMask = new List<string>();

                        foreach (var l in lstInitial)
                            lstInitialMask.Add(mask + l + Module1.SERT("\uF4EA\uF4EA", 246871186));

                        v = string.Join(Module1.SERT("ꦃꦏ", 1572907439), lstInitialMask);
                    }
                }
            } catch (Exception ex) { App.Debug(Module1.SERT(@"0a0b0b0e0b11040a150d000c0c1016170b0d2b0810120e000a2c", 789820475) + ex.Message, Module1.SERT("矂矵矵矨矵", 1333491591)); }

            // The help text from CT.Current.PhoneInitial is always appended, so the label is never
            // blank.
            this.FilterPhoneInitialInfo.Text = v + Module1.SERT("즯즡", 218089857) + CT.Current.PhoneInitial;
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container only when disposing is true and the container
        /// exists, then lets the base form dispose.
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
