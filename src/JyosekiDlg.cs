using System.Windows.Forms;

namespace edaxGUI
{
    public class JyosekiDlg : Form
    {
        public JyosekiDlg(edaxGUI gui)
        {
        }
    }
}
