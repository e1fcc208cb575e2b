// Stand-in for the SunnyUI control UISymbolButton, which no package registry here serves: the plain Windows Forms Button.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UISymbolButton : Button
    {
    }
}
