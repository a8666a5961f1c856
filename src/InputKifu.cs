using System;
using System.Windows.Forms;

namespace edaxGUI
{
    ///<summary>
    /// 棋譜入力クラス
    /// A record in letter notation (f5d6c3..., either case) is loaded into the main window.
    /// </summary>
    public class InputKifu : Form
    {
        // edaxGUIクラス
        private edaxGUI gui;

        private TextBox txtKifu;
        private Button btnOK;
        private Button btnCancel;

        public InputKifu(edaxGUI gui)
        {
            this.gui = gui;

            txtKifu = new TextBox();
            txtKifu.Name = "txtKifu";
            txtKifu.Location = new System.Drawing.Point(12, 12);
            txtKifu.Size = new System.Drawing.Size(460, 19);

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new System.Drawing.Point(304, 42);
            btnOK.Size = new System.Drawing.Size(80, 28);
            btnOK.Click += btnOK_Click;

            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "キャンセル";
            btnCancel.Location = new System.Drawing.Point(392, 42);
            btnCancel.Size = new System.Drawing.Size(80, 28);
            btnCancel.Click += btnCancel_Click;

            Controls.Add(txtKifu);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(484, 82);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "棋譜入力";
        }

        /// <summary>
        /// Loads a record in the two-digit form into the main window as 新規対局 and 対称変換 do:
        /// the engine and boardCopy back to the start, then newGame and redoEnd replay undoKifu,
        /// so the board shows the last move and undo, redo and Go walk the record.
        /// </summary>
        public static void setKifu(edaxGUI gui, string kifu)
        {
            gui.boardCopy.reset();
            edaxProcess.newBoard(gui.p);
            gui.undoKifu = kifu;
            gui.newGame();
            gui.redoEnd();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKifu.Text.Trim().Length == 0)
            {
                MessageBox.Show("棋譜を入力してください", "棋譜入力");
                return;
            }
            setKifu(gui, Util.ConvertKifuToIntAll(txtKifu.Text));
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
