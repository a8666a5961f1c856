using System.Windows.Forms;

namespace edaxGUI
{
    public class InputKifu : Form
    {
        public InputKifu(edaxGUI gui)
        {
        }
    }
}
