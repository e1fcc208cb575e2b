// Stand-in for the SunnyUI control UITabControl, which no package registry here serves: the plain Windows Forms TabControl.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl
    {
    }
}
