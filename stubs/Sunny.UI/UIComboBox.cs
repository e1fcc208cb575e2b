// Stand-in for the SunnyUI control UIComboBox, which no package registry here serves: the plain Windows Forms ComboBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : ComboBox
    {
    }
}
