using System.Windows.Forms;

namespace edaxGUI
{
    /// <summary>
    /// 対戦成績: built but not reachable, since no menu item opens it.
    /// </summary>
    public class Seiseki : Form
    {
    }
}
