using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmLocantoClSetting
    {
        private void InitializeComponent()
        {
            T Add<T>(T control, TabPage page, int x, int y, int width, int height = 23) where T : Control
            {
                control.SetBounds(x, y, width, height);
                page.Controls.Add(control);
                return control;
            }

            Tab1 = new Sunny.UI.UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = Add(new Sunny.UI.UILabel(), TabOptions, 10, 10, 300);
            LblUsername = Add(new Sunny.UI.UILabel(), TabOptions, 20, 40, 100);
            Username = Add(new Sunny.UI.UITextBox(), TabOptions, 130, 40, 200);
            LblPassword = Add(new Sunny.UI.UILabel(), TabOptions, 20, 70, 100);
            Password = Add(new Sunny.UI.UITextBox { PasswordChar = '*' }, TabOptions, 130, 70, 200);
            LblOptions = Add(new Sunny.UI.UILabel(), TabOptions, 10, 110, 300);
            IsSaveOnlyHasPhone = Add(new Sunny.UI.UICheckBox(), TabOptions, 20, 140, 400);
            LblInterval = Add(new Sunny.UI.UILabel(), TabOptions, 10, 180, 300);
            LblIntervalList = Add(new Sunny.UI.UILabel(), TabOptions, 20, 210, 100);
            IntervalListMin = Add(new Sunny.UI.UITextBox(), TabOptions, 130, 210, 50);
            uiLabel11 = Add(new Sunny.UI.UILabel { Text = "-" }, TabOptions, 185, 210, 15);
            IntervalListMax = Add(new Sunny.UI.UITextBox(), TabOptions, 205, 210, 50);
            LblSecond1 = Add(new Sunny.UI.UILabel(), TabOptions, 260, 210, 80);
            LblIntervalNextPage = Add(new Sunny.UI.UILabel(), TabOptions, 20, 240, 100);
            IntervalNextPageMin = Add(new Sunny.UI.UITextBox(), TabOptions, 130, 240, 50);
            uiLabel7 = Add(new Sunny.UI.UILabel { Text = "-" }, TabOptions, 185, 240, 15);
            IntervalNextPageMax = Add(new Sunny.UI.UITextBox(), TabOptions, 205, 240, 50);
            LblSecond2 = Add(new Sunny.UI.UILabel(), TabOptions, 260, 240, 80);
            LblIntervalDetail = Add(new Sunny.UI.UILabel(), TabOptions, 20, 270, 100);
            IntervalDetailMin = Add(new Sunny.UI.UITextBox(), TabOptions, 130, 270, 50);
            uiLabel1 = Add(new Sunny.UI.UILabel { Text = "-" }, TabOptions, 185, 270, 15);
            IntervalDetailMax = Add(new Sunny.UI.UITextBox(), TabOptions, 205, 270, 50);
            LblSecond3 = Add(new Sunny.UI.UILabel(), TabOptions, 260, 270, 80);
            BtnReset = Add(new Sunny.UI.UISymbolButton(), TabOptions, 20, 320, 160, 30);

            LblPhoneFormat = Add(new Sunny.UI.UILabel { Text = "Phone format" }, TabFilters, 10, 10, 120);
            PhoneFormat = Add(new Sunny.UI.UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, TabFilters, 140, 10, 250);
            PhoneFormat.Items.AddRange(new object[] { "+62 812-3456-7890", "62812-3456-7890", "0812-3456-7890" });
            LblFilterPhoneInitial = Add(new Sunny.UI.UILabel { Text = "Phone initials" }, TabFilters, 10, 45, 120);
            FilterPhoneInitial = Add(new Sunny.UI.UITextBox(), TabFilters, 140, 45, 250);
            FilterPhoneInitialInfo = Add(new Sunny.UI.UILabel(), TabFilters, 140, 75, 280, 60);
            LblFilterUrls = Add(new Sunny.UI.UILabel(), TabFilters, 10, 145, 300);
            FilterUrls = Add(new Sunny.UI.UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, TabFilters, 10, 175, 410, 140);

            Load += FrmLocantoClSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;

            ClientSize = new Size(450, 400);
            Controls.Add(Tab1);
        }
    }
}
