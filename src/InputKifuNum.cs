/*
 * Shows 64 boxes, one per square, where the user types the move number played on each. OK sorts
 * the numbers into the two-digit record and passes it to InputKifu.setKifu. Boxes are indexed
 * y*8+x, where x is the column labelled A to H and y the row labelled 1 to 8. Key presses are
 * filtered to digits and Backspace. Cancel, a successful OK and the close box all hide the form,
 * so the typed numbers remain for the next showing.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace edaxGUI
{
    ///<summary>
    /// 棋譜入力(数字形式)クラス
    /// The record as a score sheet writes it: each square holds the number of the move played
    /// there. The main window keeps one instance, so closing only hides it.
    /// </summary>
    public class InputKifuNum : Form
    {
        // edaxGUIクラス
        private edaxGUI gui;

        // 盤面の入力欄 (y*8+x)
        private TextBox[] squares;
        private Button btnOK;
        private Button btnCancel;

        public InputKifuNum(edaxGUI gui)
        {
            this.gui = gui;

            squares = new TextBox[64];
            for (int y = 0; y < 8; y++)
            {
                Label row = new Label();
                // One loop over y draws both the row number at the left and the column letter at
                // the top, since both run to eight.
                row.Text = (y + 1).ToString();
                row.Location = new System.Drawing.Point(8, (y * 30) + 34);
                row.Size = new System.Drawing.Size(16, 16);
                Controls.Add(row);

                Label col = new Label();
                col.Text = ((char)('A' + y)).ToString();
                col.Location = new System.Drawing.Point((y * 36) + 38, 10);
                col.Size = new System.Drawing.Size(16, 16);
                Controls.Add(col);

                for (int x = 0; x < 8; x++)
                {
                    squares[(y * 8) + x] = new TextBox();
                    squares[(y * 8) + x].Name = "squares" + ((y * 8) + x);
                    squares[(y * 8) + x].Location = new System.Drawing.Point((x * 36) + 28, (y * 30) + 30);
                    squares[(y * 8) + x].Size = new System.Drawing.Size(32, 19);
                    // Two characters are enough for 60, but they also let 0 and 61 to 99 through;
                    // btnOK_Click rejects those.
                    squares[(y * 8) + x].MaxLength = 2;
                    squares[(y * 8) + x].TextAlign = HorizontalAlignment.Center;
                    // 中央の4マスは初期配置なので入力しない
                    squares[(y * 8) + x].Enabled = !((x == 3 || x == 4) && (y == 3 || y == 4));
                    squares[(y * 8) + x].KeyPress += squares_KeyPress;
                    Controls.Add(squares[(y * 8) + x]);
                }
            }

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new System.Drawing.Point(128, 276);
            btnOK.Size = new System.Drawing.Size(80, 28);
            btnOK.Click += btnOK_Click;

            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "キャンセル";
            btnCancel.Location = new System.Drawing.Point(216, 276);
            btnCancel.Size = new System.Drawing.Size(80, 28);
            btnCancel.Click += btnCancel_Click;

            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ClientSize = new System.Drawing.Size(322, 316);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "棋譜入力(数字形式)";
            FormClosing += InputKifuNum_FormClosing;
        }

        private void squares_KeyPress(object sender, KeyPressEventArgs e)
        {
            //入力を数字とBackspaceに制限する
            if (('0' > e.KeyChar || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Orders the squares by their numbers into the two-digit form (file then rank) and loads
        /// it as InputKifu does. A number that repeats or leaves a gap loads nothing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The index is the move number, so slot 0 stays unused and slots 1 to 60 each hold a
            // two-character square, one for each of the 60 free squares.
            string[] moves = new string[61];
            int count = 0;
            for (int i = 0; i < 64; i++)
            {
                string text = squares[i].Text.Trim();
                if (text.Length == 0) { continue; }
                int num;
                if (!int.TryParse(text, out num) || num < 1 || num > 60)
                {
                    MessageBox.Show("1から60までの数字を入力してください", "棋譜入力");
                    return;
                }
                if (moves[num] != null)
                {
                    MessageBox.Show(num + "手目が重複しています", "棋譜入力");
                    return;
                }
                // Column digit, then row digit, each 0 to 7. The box at i = 37 (column F, row 5)
                // gives "5" + "4" = "54".
                moves[num] = (i % 8).ToString() + (i / 8);
                count++;
            }
            // When every box is empty, count is 0 and a message appears instead of an empty record
            // being loaded.
            if (count == 0)
            {
                MessageBox.Show("棋譜を入力してください", "棋譜入力");
                return;
            }

            StringBuilder kifu = new StringBuilder();
            // count is how many numbers were typed, so the record must run exactly 1..count.
            // Typing 1, 2 and 4 gives count 3, and the empty slot 3 stops it with a message.
            for (int num = 1; num <= count; num++)
            {
                if (moves[num] == null)
                {
                    MessageBox.Show(num + "手目がありません", "棋譜入力");
                    return;
                }
                kifu.Append(moves[num]);
            }
            // Only a complete, gap-free record reaches here.
            InputKifu.setKifu(gui, kifu.ToString());
            Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        // 閉じても破棄せずに隠す (メイン画面が再表示する)
        private void InputKifuNum_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user becomes a hide. Other reasons, such as the application
            // exiting, let the form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
