// Stand-in for the SunnyUI control UIEditForm, which no package registry here serves: the plain Windows Forms Form.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
    }
}
