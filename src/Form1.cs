using System.Windows.Forms;

namespace 棋譜コンバータ
{
    public class Form1 : Form
    {
    }
}
