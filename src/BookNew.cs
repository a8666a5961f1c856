/*
 * Asks for a book level and depth as whole numbers and hands them as text, with the main window's
 * p, to edaxProcess.bookNew. The dialog then closes.
 */
using System;
using System.Windows.Forms;

namespace edaxGUI
{
    ///<summary>
    /// Book新規作成ダイアログ：Bookレベルと Book深さを入力して新しい Book を作る
    /// </summary>
    public class BookNew : Form
    {
        // edaxGUIクラス
        private edaxGUI gui;

        private Label lblLevel;
        private Label lblDepth;
        private TextBox txtLevel;
        private TextBox txtDepth;
        private Button btnOK;
        private Button btnCancel;

        public BookNew(edaxGUI gui)
        {
            this.gui = gui;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblLevel = new Label();
            this.lblDepth = new Label();
            this.txtLevel = new TextBox();
            this.txtDepth = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(12, 15);
            this.lblLevel.Size = new System.Drawing.Size(90, 20);
            this.lblLevel.Text = "Bookレベル";
            // 
            // txtLevel
            // 
            this.txtLevel.Location = new System.Drawing.Point(110, 12);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(60, 20);
            this.txtLevel.Text = "24";
            // 
            // lblDepth
            // 
            this.lblDepth.Location = new System.Drawing.Point(12, 45);
            this.lblDepth.Size = new System.Drawing.Size(90, 20);
            this.lblDepth.Text = "Book深さ";
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(110, 42);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new System.Drawing.Size(60, 20);
            this.txtDepth.Text = "30";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(95, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // BookNew
            // 
            this.ClientSize = new System.Drawing.Size(185, 120);
            this.Controls.AddRange(new Control[] { lblLevel, txtLevel, lblDepth, txtDepth, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Text = "Book新規作成";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 両方が整数のときだけ新しい Book を作らせて閉じる。整数でなければ何も送らない。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int level;
            int depth;
            // Trim lets surrounding spaces pass, but an empty box or text such as "2.5" fails
            // TryParse and keeps the dialog open.
            if (!int.TryParse(txtLevel.Text.Trim(), out level) || !int.TryParse(txtDepth.Text.Trim(), out depth))
            {
                MessageBox.Show("Bookレベルと Book深さは整数で入力してください");
                return;
            }
            // Sending the parsed values rather than the raw text turns input such as "+024" into
            // "24".
            edaxProcess.bookNew(level.ToString(), depth.ToString(), gui.p);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
