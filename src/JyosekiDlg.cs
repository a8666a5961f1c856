using System;
using System.Drawing;
using System.Windows.Forms;

namespace edaxGUI
{
    /// <summary>
    /// 序盤練習の設定ダイアログ。プレイヤーの色と許容する石損を選び、開始で現在の局面
    /// (pracKifu) から練習を始める。評価の追跡と判定は edaxProcess.readHint が行う。
    /// The main window creates one instance at load and shows it again on each menu click, so
    /// closing only hides it.
    /// </summary>
    public class JyosekiDlg : Form
    {
        private edaxGUI gui;
        private RadioButton rdoBlack = new RadioButton();
        private RadioButton rdoWhite = new RadioButton();
        private NumericUpDown numCount = new NumericUpDown();
        private Button btnStart = new Button();
        private Button btnCancel = new Button();

        public JyosekiDlg(edaxGUI gui)
        {
            this.gui = gui;

            Text = "序盤練習";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 150);

            GroupBox grpColor = new GroupBox();
            grpColor.Text = "あなたの色";
            grpColor.SetBounds(12, 8, 236, 50);
            rdoBlack.Text = "黒（先手）";
            rdoBlack.SetBounds(12, 20, 100, 22);
            rdoBlack.Checked = true;
            rdoWhite.Text = "白（後手）";
            rdoWhite.SetBounds(120, 20, 100, 22);
            grpColor.Controls.Add(rdoBlack);
            grpColor.Controls.Add(rdoWhite);

            Label lblCount = new Label();
            lblCount.Text = "許容する石損";
            lblCount.SetBounds(12, 72, 120, 20);
            numCount.SetBounds(140, 70, 60, 20);
            numCount.Minimum = 0;
            numCount.Maximum = 64;
            numCount.Value = gui.bookPlayCount;
            Label lblUnit = new Label();
            lblUnit.Text = "石";
            lblUnit.SetBounds(204, 72, 40, 20);

            btnStart.Text = "開始";
            btnStart.SetBounds(80, 110, 80, 28);
            btnStart.Click += new EventHandler(btnStart_Click);
            btnCancel.Text = "キャンセル";
            btnCancel.SetBounds(168, 110, 80, 28);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            Controls.Add(grpColor);
            Controls.Add(lblCount);
            Controls.Add(numCount);
            Controls.Add(lblUnit);
            Controls.Add(btnStart);
            Controls.Add(btnCancel);
            AcceptButton = btnStart;
            CancelButton = btnCancel;

            FormClosing += new FormClosingEventHandler(JyosekiDlg_FormClosing);
        }

        /// <summary>
        /// The engine takes the other colour through its menu item, whose handler sets the menu
        /// checks, com_turn and turns study mode off. The item is unchecked first because
        /// CheckOnClick toggles it. If the engine is to move in pracKifu, it is asked to play now,
        /// as boards_Click does after the player's move.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem edax = rdoBlack.Checked ? gui.edaxWhite : gui.edaxBlack;
            edax.Checked = false;
            edax.PerformClick();

            gui.bookPlayCount = (int)numCount.Value;
            gui.bookPlay.Checked = true;
            gui.bookPlayShokiFlg = true;

            if (gui.turn == gui.com_turn)
            {
                edaxProcess.play(Util.ConvertKifuToCharAll(gui.pracKifu), gui.p);
                edaxProcess.playGo(gui.p);
                gui.CmdEnableFalse();
            }
            Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void JyosekiDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
