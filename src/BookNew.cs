using System.Windows.Forms;

namespace edaxGUI
{
    public class BookNew : Form
    {
        public BookNew(edaxGUI gui)
        {
        }
    }
}
