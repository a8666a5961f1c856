using System.Windows.Forms;

namespace edaxGUI
{
    public class Database : Form
    {
        public Database(ref KifuInfo kifuInfo, edaxGUI gui)
        {
        }
    }
}
