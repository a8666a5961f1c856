using System.Windows.Forms;

namespace edaxGUI
{
    public class InputKifuNum : Form
    {
        public InputKifuNum(edaxGUI gui)
        {
        }
    }
}
