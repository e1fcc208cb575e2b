/*
 * Drives the Locanto settings form through its designer controls. The tests check that it loads
 * settings into the fields, writes edits straight back into the same AppSettings object, resets to
 * defaults, and labels itself from CT.Current. Each test builds an AppSettings and opens and shows
 * the form so its Load handler runs. It then reads private control fields by reflection and
 * disposes the form through using.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class FrmLocantoClSettingTests
    {
        private const string Format = "0812-3456-7890";

        private static FrmLocantoClSetting Open(AppSettings cfg)
        {
            var form = new FrmLocantoClSetting(new AppSession("locanto", "Locanto", cfg));
            // Show raises the Load event, which InitializeComponent wires to
            // FrmLocantoClSetting_Load; the assertions on loaded values depend on that handler
            // having run.
            form.Show();
            return form;
        }

        private static T Get<T>(Form form, string name)
        {
            // Reads a non-public instance field, such as a designer control, by name; a wrong name
            // makes GetField return null, and the call then throws NullReferenceException.
            return (T)typeof(FrmLocantoClSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        [Fact]
        public void OpeningShowsEachSettingWithThePasswordDecrypted()
        {
            string password;
            // The form must decrypt with this same container name for the Password field to show
            // "rahasia", so the stored value is encrypted here with that container.
            var key = new CspParameters { KeyContainerName = Module1.SERT(@"1609779bccee6d031ae8a27bc169d640d1127f4c261acd0f94660a8b5b274aa878e2c1adfd645b5c042f7a4579", 1474123433) };
            using (var rsa = new RSACryptoServiceProvider(key))
                password = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("rahasia"), false));
            var cfg = new AppSettings
            {
                Username = "budi", Password = password, IsSaveOnlyHasPhone = true, PhoneFormat = Format, FilterUrls = "spam.example",
                IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 5, IntervalDetailMin = 6, IntervalDetailMax = 7
            };

            using (var form = Open(cfg))
            {
                Assert.Equal("budi", Text(form, "Username"));
                Assert.Equal("rahasia", Text(form, "Password"));
                Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal(Format, Text(form, "PhoneFormat"));
                Assert.Equal("spam.example", Text(form, "FilterUrls"));
                // Joining the six interval fields checks every value and its position at once:
                // list, next-page and detail, each min then max, give 2 to 7 as "234567".
                Assert.Equal("234567", Text(form, "IntervalListMin") + Text(form, "IntervalListMax") + Text(form, "IntervalNextPageMin")
                    + Text(form, "IntervalNextPageMax") + Text(form, "IntervalDetailMin") + Text(form, "IntervalDetailMax"));
            }
        }

        [Fact]
        public void ChoosingAPhoneFormatStoresItAndRefreshesTheInfo()
        {
            var cfg = new AppSettings { PhoneFormat = Format };
            using (var form = Open(cfg))
            {
                var phoneFormat = Get<ComboBox>(form, "PhoneFormat");
                var info = Get<Label>(form, "FilterPhoneInitialInfo");
                // Clearing the label first proves that the later text was written by the selection
                // handler, not left over from loading.
                info.Text = "";
                // Format is item 2 of the combo list, so choosing index 0 raises
                // SelectedIndexChanged and must change the stored value.
                phoneFormat.SelectedIndex = 0;

                Assert.Equal(phoneFormat.Text, cfg.PhoneFormat);
                Assert.NotEqual(Format, cfg.PhoneFormat);
                Assert.EndsWith(CT.Current.PhoneInitial, info.Text);
            }
        }

        [Fact]
        public void TypingPhoneInitialsStoresAndListsThem()
        {
            var cfg = new AppSettings { PhoneFormat = Format };
            using (var form = Open(cfg))
            {
                var initials = Get<TextBox>(form, "FilterPhoneInitial");
                var info = Get<Label>(form, "FilterPhoneInitialInfo");
                // Two initials are joined by a value from Module1.SERT; the info label must
                // mention both.
                initials.Text = "0812" + Module1.SERT("㑦", 1329804381) + "0857";

                Assert.Equal(initials.Text, cfg.FilterPhoneInitial);
                Assert.Contains("0812", info.Text);
                Assert.Contains("0857", info.Text);

                // Emptying the box must clear the stored initials and leave only the explanatory
                // sentence at the end of the label.
                initials.Text = "";
                Assert.Equal("", cfg.FilterPhoneInitial);
                Assert.DoesNotContain("0812", info.Text);
                Assert.EndsWith(CT.Current.PhoneInitial, info.Text);
            }
        }

        [Fact]
        public void TickingSaveOnlyHasPhoneStoresIt()
        {
            var cfg = new AppSettings();
            using (var form = Open(cfg))
            {
                var box = Get<CheckBox>(form, "IsSaveOnlyHasPhone");
                // Both directions are checked, so a handler that only ever set the flag to true
                // would fail.
                box.Checked = true;
                Assert.True(cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetPutsTheDefaultsBack()
        {
            // Non-default values in several fields make the reset visibly change each control that
            // is checked.
            var cfg = new AppSettings { Username = "budi", IntervalListMin = 9, IntervalDetailMax = 60, FilterUrls = "spam.example", PhoneFormat = Format };
            using (var form = Open(cfg))
            {
                // PerformClick raises Click, which the designer wires to BtnReset_Click.
                Get<Button>(form, "BtnReset").PerformClick();

                // A fresh AppSettings supplies the expected defaults, so the test follows any
                // change to them; empty credentials and no phone format selection (-1) are
                // expected outright.
                var defaults = new AppSettings();
                Assert.Equal("", Text(form, "Username"));
                Assert.Equal("", Text(form, "Password"));
                Assert.Equal(defaults.IntervalListMin.ToString(), Text(form, "IntervalListMin"));
                Assert.Equal(defaults.IntervalDetailMax.ToString(), Text(form, "IntervalDetailMax"));
                Assert.Equal(defaults.FilterUrls, Text(form, "FilterUrls"));
                Assert.Equal(-1, Get<ComboBox>(form, "PhoneFormat").SelectedIndex);
            }
        }

        [Fact]
        public void LabelsShowTheInterfaceTexts()
        {
            using (var form = Open(new AppSettings()))
            {
                // Opening the form must register it in App.TranslateForms, and its caption comes
                // from CT.Current.Options.
                Assert.Contains(form, App.TranslateForms);
                Assert.Equal(CT.Current.Options, form.Text);
                Assert.Equal(CT.Current.Filters, Text(form, "TabFilters"));
                Assert.Equal(CT.Current.Username, Text(form, "LblUsername"));
                Assert.Equal(CT.Current.NextPage, Text(form, "LblIntervalNextPage"));
                Assert.Equal(CT.Current.Seconds, Text(form, "LblSecond3"));
                Assert.Equal(CT.Current.FilterBlockedUrls, Text(form, "LblFilterUrls"));
                Assert.Equal(CT.Current.ResetDefault, Text(form, "BtnReset"));
            }
        }
    }
}
