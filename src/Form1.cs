/*
 * Rewrites an Othello record so that it starts with the first move picked in the combo box. The
 * typed record is upper-cased and checked to open with F5, D3, C4 or E6. It is then passed twice
 * through Util.convertKifuKaiten, and the result goes to the read-only txtResult. Nothing is kept
 * between clicks, so each conversion starts only from what is in the text box.
 */
using System;
using System.Windows.Forms;
using edaxGUI;

namespace 棋譜コンバータ
{
    ///<summary>
    /// 棋譜コンバータ
    /// Turns a record into the same game from another of the four equivalent first moves.
    /// </summary>
    public class Form1 : Form
    {
        private TextBox txtKifu;
        private ComboBox cmbStart;
        private Button btnConvert;
        private TextBox txtResult;

        public Form1()
        {
            Label lblKifu = new Label();
            lblKifu.Text = "棋譜";
            lblKifu.Location = new System.Drawing.Point(12, 15);
            lblKifu.AutoSize = true;

            txtKifu = new TextBox();
            txtKifu.Name = "txtKifu";
            txtKifu.Location = new System.Drawing.Point(76, 12);
            txtKifu.Size = new System.Drawing.Size(460, 19);

            Label lblStart = new Label();
            lblStart.Text = "初手";
            lblStart.Location = new System.Drawing.Point(12, 45);
            lblStart.AutoSize = true;

            cmbStart = new ComboBox();
            cmbStart.Name = "cmbStart";
            cmbStart.DropDownStyle = ComboBoxStyle.DropDownList;
            // These four are the only openings the check in btnConvert_Click accepts.
            // SelectedIndex 0 makes F5 the target until the user picks another.
            cmbStart.Items.AddRange(new object[] { "F5", "D3", "C4", "E6" });
            cmbStart.SelectedIndex = 0;
            cmbStart.Location = new System.Drawing.Point(76, 42);
            cmbStart.Size = new System.Drawing.Size(60, 20);

            btnConvert = new Button();
            btnConvert.Name = "btnConvert";
            btnConvert.Text = "変換";
            btnConvert.Location = new System.Drawing.Point(148, 39);
            btnConvert.Size = new System.Drawing.Size(80, 26);
            btnConvert.Click += btnConvert_Click;

            Label lblResult = new Label();
            lblResult.Text = "変換結果";
            lblResult.Location = new System.Drawing.Point(12, 78);
            lblResult.AutoSize = true;

            txtResult = new TextBox();
            txtResult.Name = "txtResult";
            txtResult.ReadOnly = true;
            txtResult.Location = new System.Drawing.Point(76, 75);
            txtResult.Size = new System.Drawing.Size(460, 19);

            Controls.Add(lblKifu);
            Controls.Add(txtKifu);
            Controls.Add(lblStart);
            Controls.Add(cmbStart);
            Controls.Add(btnConvert);
            Controls.Add(lblResult);
            Controls.Add(txtResult);
            // Enter in the record box starts the conversion.
            AcceptButton = btnConvert;
            ClientSize = new System.Drawing.Size(548, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Text = "棋譜コンバータ";
        }

        /// <summary>
        /// As 対称変換MenuItem_Click does: first to the F5 form from the record's own first move,
        /// then to the chosen one. convertKifuKaiten expects upper case.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            string kifu = txtKifu.Text.Trim().ToUpper();
            // A record shorter than two characters yields an empty start, which fails the check
            // below instead of making Substring throw.
            string kifuStart = kifu.Length >= 2 ? kifu.Substring(0, 2) : "";
            if (kifuStart != "F5" && kifuStart != "D3" && kifuStart != "C4" && kifuStart != "E6")
            {
                MessageBox.Show("初手がF5,D3,C4,E6の棋譜を入力してください", "棋譜コンバータ");
                return;
            }
            // kifuStart names the record's present first move, so the first call starts from the
            // opening the record really has.
            string strKifu = Util.convertKifuKaiten(kifu, kifuStart, false);
            // Because the list is DropDownList, cmbStart.Text is always one of the four items.
            // Choosing the record's own first move still runs both conversions.
            txtResult.Text = Util.convertKifuKaiten(strKifu, cmbStart.Text, false);
        }
    }
}
