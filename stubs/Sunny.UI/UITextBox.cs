// Stand-in for the SunnyUI control UITextBox, which no package registry here serves: the plain Windows Forms TextBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : TextBox
    {
    }
}
