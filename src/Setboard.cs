/*
 * Provides a dialog for setting up a board position by hand and sending it to the main edaxGUI
 * window. On load it builds 64 square PictureBoxes from edaxgui.board and keeps the edits in its
 * own board array. A click, or entering a square while right-click drag mode is on, sets that
 * square to black, white or empty depending on the two checkboxes. OK copies the array and the
 * chosen side to move into edaxgui, clears its move records, hands the position to edaxProcess and
 * redraws; Cancel just closes. resize() scales the frame and squares to the window and keeps the
 * side controls to its right.
 */
using System;


using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;


namespace edaxGUI
{
    ///<summary>
    /// 盤面配置クラス
    /// </summary>
    public class Setboard : System.Windows.Forms.Form
    {
        // 盤面配列
        private PictureBox[] boards;

        // edaxGUIクラス
        public edaxGUI edaxgui;

        // マウスの状態
        private bool flgMouseDown;

        // 盤面の図
        private int[] board = new int[64];

        //--------------------------

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 必要なメソッドです。
        /// デザイナでこのメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Setboard));
            this.picBoard = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rdoBlack = new System.Windows.Forms.RadioButton();
            this.rdoWhite = new System.Windows.Forms.RadioButton();
            this.chkPutBlack = new System.Windows.Forms.CheckBox();
            this.chkPutWhite = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // picBoard
            // 
            this.picBoard.Image = global::edaxGUI.Properties.Resources.waku;
            this.picBoard.Location = new System.Drawing.Point(2, 27);
            this.picBoard.Name = "picBoard";
            this.picBoard.Size = new System.Drawing.Size(518, 518);
            this.picBoard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoard.TabIndex = 31;
            this.picBoard.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(537, 427);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 37);
            this.btnOK.TabIndex = 32;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(537, 484);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 37);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdoBlack
            // 
            this.rdoBlack.AutoSize = true;
            this.rdoBlack.Checked = true;
            this.rdoBlack.Location = new System.Drawing.Point(537, 292);
            this.rdoBlack.Name = "rdoBlack";
            this.rdoBlack.Size = new System.Drawing.Size(47, 16);
            this.rdoBlack.TabIndex = 34;
            this.rdoBlack.TabStop = true;
            this.rdoBlack.Text = "黒番";
            this.rdoBlack.UseVisualStyleBackColor = true;
            // 
            // rdoWhite
            // 
            this.rdoWhite.AutoSize = true;
            this.rdoWhite.Location = new System.Drawing.Point(537, 325);
            this.rdoWhite.Name = "rdoWhite";
            this.rdoWhite.Size = new System.Drawing.Size(47, 16);
            this.rdoWhite.TabIndex = 35;
            this.rdoWhite.Text = "白番";
            this.rdoWhite.UseVisualStyleBackColor = true;
            // 
            // chkPutBlack
            // 
            this.chkPutBlack.AutoSize = true;
            this.chkPutBlack.Location = new System.Drawing.Point(537, 218);
            this.chkPutBlack.Name = "chkPutBlack";
            this.chkPutBlack.Size = new System.Drawing.Size(72, 16);
            this.chkPutBlack.TabIndex = 36;
            this.chkPutBlack.Text = "黒石配置";
            this.chkPutBlack.UseVisualStyleBackColor = true;
            this.chkPutBlack.CheckedChanged += new System.EventHandler(this.chkPutBlack_CheckedChanged);
            // 
            // chkPutWhite
            // 
            this.chkPutWhite.AutoSize = true;
            this.chkPutWhite.Location = new System.Drawing.Point(537, 249);
            this.chkPutWhite.Name = "chkPutWhite";
            this.chkPutWhite.Size = new System.Drawing.Size(72, 16);
            this.chkPutWhite.TabIndex = 37;
            this.chkPutWhite.Text = "白石配置";
            this.chkPutWhite.UseVisualStyleBackColor = true;
            this.chkPutWhite.CheckedChanged += new System.EventHandler(this.chkPutWhite_CheckedChanged);
            // 
            // Setboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 562);
            this.Controls.Add(this.chkPutWhite);
            this.Controls.Add(this.chkPutBlack);
            this.Controls.Add(this.rdoWhite);
            this.Controls.Add(this.rdoBlack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picBoard);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Setboard";
            this.Text = "盤面配置";
            this.Load += new System.EventHandler(this.Setboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Designer-made controls: picBoard shows the frame behind the 64 squares, the checkboxes
        /// choose which stone a click places, and the radio buttons choose the side to move sent on
        /// OK.
        /// </summary>
        private System.Windows.Forms.PictureBox picBoard;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoBlack;
        private System.Windows.Forms.RadioButton rdoWhite;
        private System.Windows.Forms.CheckBox chkPutBlack;
        private System.Windows.Forms.CheckBox chkPutWhite;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base Form disposes its child controls, including the squares added in
            // Setboard_Load; components is disposed only when it is set.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------

        ///<summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="edaxgui">edaxGUIクラス</param>
        public Setboard(edaxGUI edaxgui)
        {
            // Only the designer controls exist after this call; the 64 squares are created in
            // Setboard_Load, so boards stays null until the form loads.
            InitializeComponent();

            // edaxGUIクラスをセットする
            this.edaxgui = edaxgui;
        }
        // 起動時
        private void Setboard_Load(object sender, EventArgs e)
        {
            // resize() indexes into boards, which only exists from this method on, so the handler
            // is attached here rather than in the constructor.
            this.Resize += new EventHandler(Setboard_Resize);

            // 盤面配列
            boards = new PictureBox[64];


            int i;
            int j;
            for (i = 0; i < 8; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    // Squares are stored row-major: row i, column j goes to index i*8+j, so row 2,
                    // column 5 is index 21. The local board array and every handler use the same
                    // index.
                    boards[i * 8 + j] = new PictureBox();
                    // Text holds "column,row" with one digit each; the handlers read the column
                    // from character 0 and the row from character 2, which works only because both
                    // stay in 0..7.
                    boards[i * 8 + j].Name = j + "," + i;
                    boards[i * 8 + j].Text = j + "," + i;
                    boards[i * 8 + j].Size = new System.Drawing.Size(58, 58);
                    // These 58-pixel positions fit the 518-pixel frame at its designer location;
                    // resize() at the end of this method recomputes them.
                    boards[i * 8 + j].Location = new Point(j * 58 + 30, (i * 58) + 55);

                    // edaxgui.board uses the TURN_* codes, while the local array uses BLACK, WHITE
                    // and EMPTY; any other value read here is shown and stored as empty.
                    if (edaxgui.board.getBoard(i, j) == EdaxConst.TURN_BLACK)
                    {
                        boards[i * 8 + j].Image = global::edaxGUI.Properties.Resources.kuro;
                        board[i * 8 + j] = EdaxConst.BLACK;
                    }
                    else if (edaxgui.board.getBoard(i, j) == EdaxConst.TURN_WHITE)
                    {
                        boards[i * 8 + j].Image = global::edaxGUI.Properties.Resources.siro;
                        board[i * 8 + j] = EdaxConst.WHITE;
                    }
                    else
                    {
                        boards[i * 8 + j].Image = global::edaxGUI.Properties.Resources.board;
                        board[i * 8 + j] = EdaxConst.EMPTY;
                    }
                    boards[i * 8 + j].SizeMode = PictureBoxSizeMode.StretchImage;
                    // All three handlers are shared by every square and find the square from the
                    // sender's Text.
                    boards[i * 8 + j].Click += new EventHandler(boards_click);
                    boards[i * 8 + j].MouseEnter += new EventHandler(boards_move);
                    boards[i * 8 + j].MouseDown += new MouseEventHandler(board_DOWN);
                }
            }
            // 盤面を追加する
            Controls.AddRange(boards);

            // 盤面の枠を最背面へ
            picBoard.SendToBack();

            // Fits everything to the current window size; this does nothing while the window is
            // below 660 by 600.
            resize();
        }
        // 右クリックで連続配置モードを切り替える
        private void board_DOWN(object sender, MouseEventArgs e)
        {
            // Only the right button toggles drag mode; the flag stays on until another right press
            // on any square.
            if (e.Button == MouseButtons.Right)
            {
                if (flgMouseDown)
                {
                    flgMouseDown = false;
                }
                else
                {
                    flgMouseDown = true;
                }
            }
        }
        // 盤面クリック時（クリックで石配置）
        private void boards_click(object sender, EventArgs e)
        {
            // sender is the square itself, so x is its column and y its row; y*8+x matches the
            // i*8+j layout of Setboard_Load.
            int x = Convert.ToInt32(((PictureBox)sender).Text.Substring(0, 1));
            int y = Convert.ToInt32(((PictureBox)sender).Text.Substring(2, 1));

            // Black wins when checked; the checkbox handlers stop both from being on together.
            // With neither checked the square is cleared, so a click then works as an eraser.
            if (chkPutBlack.Checked)
            {
                boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.kuro;
                board[y * 8 + x] = EdaxConst.BLACK;

                return;
            }
            else if (chkPutWhite.Checked)
            {
                boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.siro;
                board[y * 8 + x] = EdaxConst.WHITE;

                return ;
            }
            boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.board;
            board[y * 8 + x] = EdaxConst.EMPTY;
        }
        // 盤面移動時 連続配置モードなら石配置
        private void boards_move(object sender, EventArgs e)
        {
            // MouseEnter fires once per square entered, so with drag mode on, moving across
            // squares paints each one by the same rule as a click.
            if (flgMouseDown)
            {
                int x = Convert.ToInt32(((PictureBox)sender).Text.Substring(0, 1));
                int y = Convert.ToInt32(((PictureBox)sender).Text.Substring(2, 1));

                if (chkPutBlack.Checked)
                {
                    boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.kuro;
                    board[y * 8 + x] = EdaxConst.BLACK;

                    return;
                }
                else if (chkPutWhite.Checked)
                {
                    boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.siro;
                    board[y * 8 + x] = EdaxConst.WHITE;

                    return;
                }
                boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.board;
                board[y * 8 + x] = EdaxConst.EMPTY;
            }
        }
        // サイズ調整
        private void resize()
        {
            // サイズが小さすぎたら処理をしない
            if (Size.Width < 660 || Size.Height < 600)
            {
                // Below 660 by 600 the last layout is kept, so shrinking the window further does
                // not shrink the board.
                return;
            }

            // Size is the outer window size; 142 leaves width for the side controls and 82 height
            // outside the board, and the smaller result becomes the side of the square frame. A
            // window of 800 by 700 gives 658 and 618, so the frame is 618 square.
            int width = Size.Width - 142;
            int height = Size.Height - 82;  // 82

            if (width > height)
            {
                width = height;
            }
            else
            {
                height = width;
            }

            // Width beyond height plus 240 is split in half as a left margin, then 3 is added: 800
            // by 700 gives -140, clamped to 0, so 3; 1100 by 700 gives 160, halved to 80, so 83.
            int marginX = Size.Width - Size.Height - 240;
            if (marginX <= 0)
            {
                marginX = 0;
            }
            else
            {
                marginX /= 2;
            }
            marginX += 3;

            // リサイズ
            picBoard.Size = new Size(width, height);


            // Each square keeps the designer ratio of 58 to 518, rounded up: a 618 frame gives
            // ceil(69.2) = 70 pixels.
            int buttonX = Convert.ToInt32(Math.Ceiling(picBoard.Size.Width * 58 / 518.0));
            int buttonY = Convert.ToInt32(Math.Ceiling(picBoard.Size.Height * 58 / 518.0));

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    boards[i * 8 + j].Size = new System.Drawing.Size(buttonX, buttonY);
                    // 27*buttonX/58 is integer division that scales the first square's designer
                    // offset inside the frame; with 70-pixel squares it is 32, so column 0 sits at
                    // 32 + marginX. At the designer size 58 the row formula gives 27 + 28 = 55,
                    // the original top row position.
                    boards[i * 8 + j].Location = new Point(j * buttonX + (27 * buttonX / 58) + marginX, (i * buttonY) + (27 * buttonY / 58) + 28);
                }
            }
            // Only X moves; the frame keeps its designer Y.
            picBoard.Location = new Point(marginX, picBoard.Location.Y);

            // The six side controls line up 16 pixels right of the frame and keep their Y; a 618
            // frame with margin 83 puts them at x = 717.
            chkPutBlack.Location = new Point(picBoard.Size.Width + marginX + 16, chkPutBlack.Location.Y);
            chkPutWhite.Location = new Point(picBoard.Size.Width + marginX + 16, chkPutWhite.Location.Y);
            rdoBlack.Location = new Point(picBoard.Size.Width + marginX + 16, rdoBlack.Location.Y);
            rdoWhite.Location = new Point(picBoard.Size.Width + marginX + 16, rdoWhite.Location.Y);
            btnOK.Location = new Point(picBoard.Size.Width + marginX + 16, btnOK.Location.Y);
            btnCancel.Location = new Point(picBoard.Size.Width + marginX + 16, btnCancel.Location.Y);
        }
        // form全体リサイズ時
        private void Setboard_Resize(object sender, EventArgs e)
        {
            resize();
        }
        // 盤面送り
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Writes the edited array into both edaxgui.board and edaxgui.boardCopy, mapping back
            // to TURN_* codes; a value other than the three local codes leaves that square
            // unchanged.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (board[i * 8 + j] == EdaxConst.BLACK)
                    {
                        edaxgui.board.setBoard(i, j, EdaxConst.TURN_BLACK);
                        edaxgui.boardCopy.setBoard(i, j, EdaxConst.TURN_BLACK);
                    }
                    else if (board[i * 8 + j] == EdaxConst.WHITE)
                    {
                        edaxgui.board.setBoard(i, j, EdaxConst.TURN_WHITE);
                        edaxgui.boardCopy.setBoard(i, j, EdaxConst.TURN_WHITE);
                    }
                    else if (board[i * 8 + j] == EdaxConst.EMPTY)
                    {
                        edaxgui.board.setBoard(i, j, EdaxConst.TURN_NON);
                        edaxgui.boardCopy.setBoard(i, j, EdaxConst.TURN_NON);
                    }
                }
            }

            // turn and copyturn both get the chosen side; white is used whenever black is not
            // checked.
            if (rdoBlack.Checked)
            {
                edaxgui.turn = EdaxConst.TURN_BLACK;
                edaxgui.copyturn = EdaxConst.TURN_BLACK;
            }
            else
            {
                edaxgui.turn = EdaxConst.TURN_WHITE;
                edaxgui.copyturn = EdaxConst.TURN_WHITE;
            }


            // The three move record strings are emptied, so the set position starts with empty
            // kifu, redoKifu and undoKifu.
            edaxgui.kifu = "";
            edaxgui.redoKifu = "";
            edaxgui.undoKifu = "";
            // Runs after the squares and turn are written, passing edaxgui.get1LineString() and
            // edaxgui.p to edaxProcess.setBoard.
            edaxProcess.setBoard(edaxgui.get1LineString(), edaxgui.p);

            // 置き換えた盤面を描画
            edaxgui.showBoard();

            Close();
        }
        // キャンセル時
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching edaxgui; edits live only in this form's arrays and are
            // dropped.
            Close();
        }
        // 黒石配置テキスト チェックで白石配置ボタンを解除
        private void chkPutBlack_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box raises its CheckedChanged, but then only one is checked, so
            // the two handlers do not loop; both may still be unchecked, which selects erase mode.
            if (chkPutBlack.Checked && chkPutWhite.Checked)
            {
                chkPutWhite.Checked = false;
            }
        }
        // 白石配置テキスト チェックで黒石配置ボタンを解除
        private void chkPutWhite_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as for black, in the other direction.
            if (chkPutBlack.Checked && chkPutWhite.Checked)
            {
                chkPutBlack.Checked = false;
            }
        }
    }
}
