// Stand-in for the SunnyUI control UICheckBox, which no package registry here serves: the plain Windows Forms CheckBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UICheckBox : CheckBox
    {
    }
}
