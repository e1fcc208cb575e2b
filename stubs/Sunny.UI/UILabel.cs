// Stand-in for the SunnyUI control UILabel, which no package registry here serves: the plain Windows Forms Label.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label
    {
    }
}
