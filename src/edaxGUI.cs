/*
 * Runs an Othello board window on top of an engine process held in p. Clicks on the 64 square
 * controls become moves in board and in the kifu string, and the move list is sent to the engine
 * with edaxProcess.play. showHint passes the form to edaxProcess.hint for per-square evaluations,
 * and showAnalyzeHint writes stored analysis results into the scores and depths labels. kifu holds
 * the current line, while undoKifu keeps the longest line reached so that redo, redoEnd, kifuNumGo
 * and the analysis list can replay forward from it; undo and undofirst rebuild from boardCopy and
 * copyturn instead. Menu handlers keep radio-style groups of checked items for level, cores, hint
 * count, depth, book level and randomness, send each choice to the engine and save it through
 * Settei, and edaxGUI_Load restores them with fallbacks. While the engine works, CmdEnableFalse
 * disables navigation and menus and CmdEnableTrue restores them; resize and doKaiten lay out and
 * rotate the square controls over picBoard.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using 棋譜コンバータ;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;

namespace edaxGUI
{
    public partial class edaxGUI : Form
    {
        /// <summary>
        /// Live position shown on screen. Every move handler changes it through putStone, and
        /// showBoard redraws the 64 square images from it with getBoard(row, column).
        /// </summary>
        public Board board = new Board();
        /// <summary>
        /// Starting position for undo_Click, undoNoParam and undofirstToolStripMenuItem_Click,
        /// which rebuild board by copying this and replaying kifu. 新規対局ToolStripMenuItem_Click
        /// resets it to the opening, and edaxGUI_Load resets it once at startup.
        /// </summary>
        public Board boardCopy = new Board();
        /// <summary>
        /// Current line, two digits per move: the column digit then the row digit, both 0 to 7.
        /// Clicking the square at column 5, row 4 appends "54", so kifu.Length / 2 is the move
        /// count that showBoard writes into txtKifuNum.
        /// </summary>
        public String kifu = "";
        /// <summary>
        /// Line captured when the opening-practice dialog is shown.
        /// </summary>
        public String pracKifu = "";
        /// <summary>
        /// Line under whole-game analysis. Selecting a row in listDetail copies it into undoKifu so
        /// that kifuNumGo can replay part of it.
        /// </summary>
        public String analyzeKifu = "";
        /// <summary>
        /// Longest line available for moving forward. Clicks reset it to kifu, while undo only
        /// shortens kifu, so redo reads the next pair at undoKifu.Substring(kifu.Length, 2).
        /// </summary>
        public String undoKifu = "";
        /// <summary>
        /// Line saved by analyzing before an analysis starts. 対称変換MenuItem_Click transforms this
        /// whole line when it contains the current kifu.
        /// </summary>
        public String redoKifu = "";
        /// <summary>
        /// Engine level as a string, as stored by Settei. showAnalyzeHint prints it as "(level)"
        /// under analysed scores.
        /// </summary>
        public String level = "";
        /// <summary>
        /// Core count as a string, restored at load with a fallback of "2".
        /// </summary>
        private String coreNum = "";
        /// <summary>
        /// How many move evaluations showHint asks for: "1" to "8", or "64" when every move is
        /// wanted.
        /// </summary>
        private String hintNum = "";
        /// <summary>
        /// Depth sent with setBookDepth: one of 15 to 40 in steps of 5, with a fallback of "30".
        /// </summary>
        private String depth = "";
        /// <summary>
        /// Book level saved through Settei: one of 20 to 30 in steps of 2, with a fallback of "24".
        /// </summary>
        private String sBookLevel = "";
        /// <summary>
        /// Randomness as an even number string from "0" to "12", one value per randness menu item.
        /// </summary>
        private String sRandNess = "";
        /// <summary>
        /// Board rotation in degrees. After doKaiten it is always 0, 90, 180 or 270, because
        /// doKaiten adds 90 and wraps 360 back to 0.
        /// </summary>
        private int kaiten = 0;

        //2006/08/09 ヒント用別プロセス宣言
        public Process p = new Process();

        //定石手段用
        public int bookPlayCount = 0;
        public bool bookPlayShokiFlg=false;
        public int bookPlayShokiScore=0;
        public int bookPlayMoveScore=0;
        public String bookPlayKifu = "";


        //2006/04/17 定石思考用
        public int turn = EdaxConst.TURN_BLACK;
        /// <summary>
        /// Side to move in boardCopy; undo replays start from it. All the replays flip sides with
        /// turn * -1, so TURN_BLACK and TURN_WHITE must be negatives of each other.
        /// </summary>
        public int copyturn = EdaxConst.TURN_BLACK;
        /// <summary>
        /// Side the engine plays, or TURN_NON when it plays neither. The click handlers place a
        /// stone only when turn differs from it, and ask the engine to move when the two match.
        /// </summary>
        public int com_turn = EdaxConst.TURN_NON;
        public String com_move = "";

        //2006/08/21 2回目以降の起動はキャッシュから読み込む
        public bool flgFirstLoad = true;
        public bool flgGameOver = false;

        //2006/09/02 解析オブジェクト
        public Analyzer azBf;
        /// <summary>
        /// Created once in edaxGUI_Load and shown again by every click of the practice menu item.
        /// </summary>
        private JyosekiDlg jyosekiDlg;
        /// <summary>
        /// Analysis results stored newest move first: index 0 is the last move of the analysed line
        /// and index Count - 1 the first. miCopy_Click, indexAnalyzeKifu and showAnalyzeHint all
        /// read it in that order.
        /// </summary>
        public List<AnalyzeVo> iAnalyze = new List<AnalyzeVo>();
        //コンバータ
        private Form1 kifuConvert;
        public string version = "";

        //2006/10/24 定石手段
        public BookInfo bookinfo = new BookInfo();

        //2006/11/4 データベース
        public InputKifu ip;
        /// <summary>
        /// Only one database window exists at a time: the load and settings handlers close the
        /// previous one before creating another.
        /// </summary>
        public Database databaseForm;
        /// <summary>
        /// Game list that the database window is given by ref. copyFromMaster refills it in place
        /// from mastKifuInfo.
        /// </summary>
        public KifuInfo kifuInfo;
        /// <summary>
        /// Copy of the games as read from the file, so the settings menu can rebuild kifuInfo after
        /// kifuInfo has been changed.
        /// </summary>
        public KifuInfo mastKifuInfo;
        /// <summary>
        /// Set to true after a database file is loaded, and to false when the file dialog is
        /// cancelled.
        /// </summary>
        public bool dataBaseOpenFlg = false;

        //2010/06/15 棋譜で環境設定
        public String edaxMode = "";

        //2019/07/07
        public bool flgThinking;

        //2019/07/06
        public InputKifuNum inputKifuGmn;

        //2019/08/30
        public string[] bookHint;
        [DllImport("USER32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpStr, int nMaxCount);

        public string[] hint = new string[64];

        /// <summary>
        /// The four arrays hold one control per square at index y * 8 + x, with y the row and x the
        /// column, so the square at x 3, y 2 is at index 19. Every layout and update loop relies on
        /// this indexing.
        /// </summary>
        private PictureBox[] boards;
        public Label[] scores;
        public Label[] depths;
        /// <summary>
        /// In edaxGUI_Load the used labels share the depths row offset, but resize places them
        /// lower, at 67/58 of a square against 57/58 for depths.
        /// </summary>
        public Label[] used;

        public edaxGUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the square controls, restores the saved settings, starts the engine and restores
        /// the window bounds. The engine must be open before setLevel and setBookDepth are sent,
        /// and the square arrays must exist before showBoard, showHint and resize touch them.
        /// </summary>
        private void edaxGUI_Load(object sender, EventArgs e)
        {
            DoubleBuffered = true;

            // edaxGUI_Resize calls resize, which returns early until the form is at least 870 by
            // 640 pixels.
            this.Resize += edaxGUI_Resize;

            //2010.06.01 5.0.0用に変更
            //2009.11.22 4.0.6bkより表示
            データベースを読み込むPGNToolStripMenuItem.Visible = true;
            //2009.11.30 4.0.7beta_devより表示
            データベースを読み込むToolStripMenuItem.Visible = true;
            データベース設定ToolStripMenuItem.Visible = true;

            棋譜コンバーター起動ToolStripMenuItem.Visible = true;

            bookPlay.Visible = true;
            menuStrip1.ShowItemToolTips = true;

            // One entry per square; all four arrays are filled in the same loop, so they stay
            // aligned by index.
            boards = new System.Windows.Forms.PictureBox[64];
            scores = new System.Windows.Forms.Label[64];
            depths = new System.Windows.Forms.Label[64];
            used = new System.Windows.Forms.Label[64];

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Squares start at 58 pixels with the board origin at (30, 55); resize and
                    // doKaiten later move and scale them. For example, the square at x 2, y 1
                    // starts at (146, 113).
                    boards[(y * 8) + x] = new System.Windows.Forms.PictureBox();
                    // This Name is not unique per square. The click handler reads the coordinate
                    // from Text, which holds "x,y" and is parsed by putBoard.
                    boards[(y * 8) + x].Name = "boards" + y;
                    boards[(y * 8) + x].Text = x + "," + y;
                    boards[(y * 8) + x].Size = new System.Drawing.Size(58, 58);

                    boards[(y * 8) + x].Location = new System.Drawing.Point((x * 58) + 30, (y * 58) + 55);
                    boards[(y * 8) + x].Image = global::edaxGUI.Properties.Resources.board;
                    boards[(y * 8) + x].SizeMode = PictureBoxSizeMode.StretchImage;
                    // Every square shares boards_Click, which reads the square from the sender.
                    boards[(y * 8) + x].Click += boards_Click;

                    scores[(y * 8) + x] = new System.Windows.Forms.Label();
                    // Label names carry "x,y" because scores_Click passes Name to putBoard. A
                    // click on text over a square therefore plays that square, just like a click
                    // on the square itself.
                    scores[(y * 8) + x].Name = x + "," + y;
                    scores[(y * 8) + x].Text = "";
                    scores[(y * 8) + x].Size = new System.Drawing.Size(55, 22);

                    scores[(y * 8) + x].Location = new System.Drawing.Point((x * 58) + 32, (y * 58) + 65);
                    scores[(y * 8) + x].Font = new System.Drawing.Font("ＭＳ Pゴシック", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    scores[(y * 8) + x].AutoSize = true;
                    scores[(y * 8) + x].Visible = true;
                    scores[(y * 8) + x].BackColor = Color.FromArgb(54, 125, 70);
                    scores[(y * 8) + x].Click += scores_Click;

                    depths[(y * 8) + x] = new System.Windows.Forms.Label();
                    depths[(y * 8) + x].Name = x + "," + y;
                    depths[(y * 8) + x].Text = "";
                    depths[(y * 8) + x].Size = new System.Drawing.Size(55, 22);

                    depths[(y * 8) + x].Location = new System.Drawing.Point((x * 58) + 32, (y * 58) + 95);
                    depths[(y * 8) + x].Font = new System.Drawing.Font("ＭＳ Pゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    depths[(y * 8) + x].AutoSize = true;
                    depths[(y * 8) + x].Visible = true;
                    depths[(y * 8) + x].BackColor = Color.FromArgb(54, 125, 70);
                    depths[(y * 8) + x].Click += scores_Click;

                    used[(y * 8) + x] = new System.Windows.Forms.Label();
                    used[(y * 8) + x].Name = x + "," + y;
                    used[(y * 8) + x].Text = "";
                    used[(y * 8) + x].AutoSize = true;
                    used[(y * 8) + x].Size = new System.Drawing.Size(55, 15);

                    used[(y * 8) + x].Location = new System.Drawing.Point((x * 58) + 32, (y * 58) + 95);
                    used[(y * 8) + x].Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    used[(y * 8) + x].ForeColor = Color.Blue;
                    // The used labels start hidden, and this file only ever hides them again (in
                    // 研究モード_Click and in the computer-side handlers).
                    used[(y * 8) + x].Visible = false;
                    used[(y * 8) + x].BackColor = Color.FromArgb(54, 125, 70);
                    used[(y * 8) + x].Click += scores_Click;
                }
            }

            // ToolTip1 を表示するまでの時間
            toolTipGameInfo.ReshowDelay = 500;
            // ToolTip1 を表示し続ける時間
            toolTipGameInfo.AutoPopDelay = 10000;

            // These controls are added after the controls from InitializeComponent, so they sit
            // behind those in z-order. picBoard, which came from InitializeComponent, is then sent
            // to the back so the frame image does not cover the squares. Among the added sets, the
            // earlier-added used labels are in front of scores, depths and boards.
            Controls.AddRange(used);
            Controls.AddRange(scores);
            Controls.AddRange(depths);
            Controls.AddRange(boards);
            picBoard.SendToBack();

            //評価値表示数を復元
            hintNum = Settei.getHintNum();
            // Each restore switch checks the item that matches the saved value. Any other value, a
            // missing setting included, falls back to a default that is checked and written back,
            // so the next start finds a valid value. The hint count falls back to "4".
            switch (hintNum)
            {
                case "1": hint1.Checked = true; break;
                case "2": hint2.Checked = true; break;
                case "3": hint3.Checked = true; break;
                case "4": hint4.Checked = true; break;
                case "5": hint5.Checked = true; break;
                case "6": hint6.Checked = true; break;
                case "7": hint7.Checked = true; break;
                case "8": hint8.Checked = true; break;
                case "64": hintAll.Checked = true; break;
                default:
                    hintNum = "4";
                    hint4.Checked = true;
                    Settei.setHintNum("4");
                    break;
            }

            //コア数を復元
            coreNum = Settei.getCoreNum();
            // The core count falls back to "2".
            switch (coreNum)
            {
                case "1": core1.Checked = true; break;
                case "2": core2.Checked = true; break;
                case "3": core3.Checked = true; break;
                case "4": core4.Checked = true; break;
                case "5": core5.Checked = true; break;
                case "6": core6.Checked = true; break;
                case "7": core7.Checked = true; break;
                case "8": core8.Checked = true; break;
                case "9": core9.Checked = true; break;
                case "10": core10.Checked = true; break;
                case "11": core11.Checked = true; break;
                case "12": core12.Checked = true; break;
                default:
                    coreNum = "2";
                    core2.Checked = true;
                    Settei.setCoreNum("2");
                    break;
            }
            //レベルを復元
            level = Settei.getLevel();
            // Only the listed values map to fixed items. Any other value from 1 to 64 goes to the
            // custom item, and anything else, such as "abc" or "70", resets to "16".
            switch (level)
            {
                case "1": level1.Checked = true; break;
                case "2": level2.Checked = true; break;
                case "3": level3.Checked = true; break;
                case "4": level4.Checked = true; break;
                case "6": level6.Checked = true; break;
                case "8": level8.Checked = true; break;
                case "12": level12.Checked = true; break;
                case "16": level16.Checked = true; break;
                case "18": level18.Checked = true; break;
                case "20": level20.Checked = true; break;
                case "22": level22.Checked = true; break;
                case "24": level24.Checked = true; break;
                case "26": level26.Checked = true; break;
                case "28": level28.Checked = true; break;
                case "30": level30.Checked = true; break;
                case "32": level32.Checked = true; break;
                case "34": level34.Checked = true; break;
                case "35": level35.Checked = true; break;
                default:
                    // A level saved by カスタム (1-64) comes back as カスタム(N).
                    int wkLevel;
                    if (int.TryParse(level, out wkLevel) && wkLevel >= 1 && wkLevel <= 64)
                    {
                        CustomLevel.Checked = true;
                        CustomLevel.Text = "カスタム(" + level + ")";
                        break;
                    }
                    level = "16";
                    level16.Checked = true;
                    Settei.setLevel("16");
                    break;
            }
            //読みの深さを復元
            depth = Settei.getDepth();
            // Depth falls back to "30".
            switch (depth)
            {
                case "15": depth15.Checked = true; break;
                case "20": depth20.Checked = true; break;
                case "25": depth25.Checked = true; break;
                case "30": depth30.Checked = true; break;
                case "35": depth35.Checked = true; break;
                case "40": depth40.Checked = true; break;
                default:
                    depth = "30";
                    depth30.Checked = true;
                    Settei.setDepth("30");
                    break;
            }
            //2006/09/14 本のレベルを復元
            //本のレベルを20とすると、答えられる手数は、１２手程度
            //本のレベルを22とすると、答えられる手数は、１４手程度
            //本のレベルを24とすると、答えられる手数は、１６手程度
            //答えられる手数に２足して考えると良い。
            sBookLevel = Settei.getBookLevel();
            // Book level falls back to "24".
            switch (sBookLevel)
            {
                case "20": bookLevel20.Checked = true; break;
                case "22": bookLevel22.Checked = true; break;
                case "24": bookLevel24.Checked = true; break;
                case "26": bookLevel26.Checked = true; break;
                case "28": bookLevel28.Checked = true; break;
                case "30": bookLevel30.Checked = true; break;
                default:
                    sBookLevel = "24";
                    bookLevel24.Checked = true;
                    Settei.setBookLevel("24");
                    break;
            }
            //2009.12.28 ランダムを復元
            sRandNess = Settei.getRandNess();
            // The stored randomness is an even number from 0 to 12, mapped to the seven menu items
            // in order. randness1 is checked by the designer, so it is cleared first.
            randness1.Checked = false;
            switch (sRandNess)
            {
                case "0": randness1.Checked = true; break;
                case "2": randness2.Checked = true; break;
                case "4": randness3.Checked = true; break;
                case "6": randness4.Checked = true; break;
                case "8": randness5.Checked = true; break;
                case "10": randness6.Checked = true; break;
                case "12": randness7.Checked = true; break;
                default:
                    randness1.Checked = true;
                    Settei.setRandNess("0");
                    break;
            }

            //Eadxを起動
            p = edaxProcess.open(this);

            //起動直後にレベルを設定
            edaxProcess.setLevel(level, p);
            //読みの深さを設定
            edaxProcess.setBookDepth(depth, p);

            //起動直後の盤面を出力する
            showBoard();
            //序盤変化ダイアログのインスタンスを設定する
            jyosekiDlg = new JyosekiDlg(this);

            //2005/02/07　解析モード(研究モード）なら解析（ヒント表示）
            if (研究モード.Checked == true)
            {
                // Research mode is checked in InitializeComponent, so the opening position is
                // evaluated at once. showHint keeps the commands disabled until it returns.
                showHint();
            }


            //2007/01/08>リスト詳細からeXcelへコピーできる機能を追加
            MenuItem m = new MenuItem("コピー");
            // A right-click menu on listDetail copies the analysis as text through miCopy_Click.
            m.Click += new EventHandler(miCopy_Click);
            listDetail.ContextMenu = new ContextMenu(new MenuItem[] { m });


            //2007/09/24 盤面のサイズと位置を復元
            String size = Settei.getSize();
            String location = Settei.getLocation();

            // Size and location are restored only when both were saved; "ありません" is treated as no
            // saved value. Location values come from edaxGUI_FormClosing, which clamps negative
            // coordinates to 0.
            if (size != "ありません" && location != "ありません")
            {
                //8で割るとちょうどいい
                String[] wk1 = size.Split(',');
                // The saved size is "height,width".
                Int32 width = Convert.ToInt32(wk1[1]);
                Int32 height = Convert.ToInt32(wk1[0]);

                String[] wk2 = location.Split(',');
                Int32 x = Convert.ToInt32(wk2[0]);
                Int32 y = Convert.ToInt32(wk2[1]);
                SetBounds(x, y, width, height);

            }
            else
            {
                // The default bounds equal the smallest size resize accepts, so it lays out a
                // 518-pixel board, the size at which squares are exactly 58 pixels.
                this.SetBounds(0, 0, 870, 640);
            }

            // Needed for edaxGUI_KeyDown to see keys while a list or text box has focus.
            KeyPreview = true;
            //2009.8.2:コピーボードの初期化
            boardCopy.reset();

            // Lays out the squares for the restored size. It does nothing if the restored form is
            // below 870 by 640.
            resize();
        }

        /// <summary>
        /// Writes one comma-separated row per analysed move, first move first because iAnalyze is
        /// stored newest first. Each row holds the move, its value, the best move and the best
        /// value, and ends in CRLF. With no analysis the clipboard is left alone, since
        /// Clipboard.SetText rejects an empty string.
        /// </summary>
        private void miCopy_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = iAnalyze.Count - 1; i >= 0; i--)
            {
                sb.Append(iAnalyze[i].kifu);
                sb.Append(",");
                sb.Append(iAnalyze[i].value);
                sb.Append(",");
                sb.Append(iAnalyze[i].bestKifu);
                sb.Append(",");
                sb.Append(iAnalyze[i].bestValue);
                sb.Append("\r\n");
            }

            if (sb.Length != 0)
                Clipboard.SetText(sb.ToString());

        }


        //2007/08/17 定石表示(edaxが出力するものを利用）
        private void showBook()
        {
            // Clears the book list before asking the engine for book information through bookShow,
            // which is given the form.
            listBookInfo.Items.Clear();
            edaxProcess.bookShow(p,this);
        }


        //2007/08/18 コンピュータの対戦を行って、ヒントを出力する
        private void showComAndHint()
        {
            // Both branches only redraw the board; no engine move is requested here. Hints follow
            // when research mode is on.
            if ((edaxBlack.Checked == true) && turn == EdaxConst.TURN_BLACK)
            {
                showBoard();
            }

            else if ((edaxWhite.Checked == true) && turn == EdaxConst.TURN_WHITE)
            {
                showBoard();
            }

            if (研究モード.Checked == true)
            {
                showHint();
            }
        }


        /// <summary>
        /// Plays the clicked square for the human side, then either refreshes hints or hands the
        /// move to the engine. When turn equals com_turn the click places nothing. That includes a
        /// finished game with no computer side, where both are TURN_NON.
        /// </summary>
        private void boards_Click(object sender, System.EventArgs e)
        {        
            //コンピュータの番ではないなら盤をクリック
            if (!turn.Equals(com_turn))
            {
               
                // putBoard parses the square from Text ("x,y"). For an illegal move it returns
                // false and leaves board, kifu and turn unchanged.
                if (!putBoard(((PictureBox)sender).Text))
                {
                    return;
                }
                //クリックした手を反映する
                edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);
            }
            // Any click makes the current line the redo limit, so moves that had been undone can
            // no longer be redone.
            undoKifu = kifu;
                
            if (研究モード.Checked == true)
            {
                showHint();
            }

            // TURN_NON is excluded so that a finished game never asks the engine to move.
            if (turn.Equals(com_turn) && !turn.Equals(EdaxConst.TURN_NON))
            {
                // The full line is sent before playGo so that the engine searches the current
                // position.
                edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);
                edaxProcess.playGo(p);
                CmdEnableFalse();
            }

        }


        /// <summary>
        /// Encodes the position as 64 characters read row by row from the top-left: "*" for black,
        /// "O" for white and "-" for empty. A space and the side to move follow, giving 66
        /// characters. Any turn other than black, TURN_NON included, is written as "O".
        /// </summary>
        public String get1LineString()
        {
            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    int wkInt = board.getBoard(y, x);
                    if (wkInt == EdaxConst.TURN_BLACK)
                    {
                        sb.Append("*");
                    }
                    else if (wkInt == EdaxConst.TURN_WHITE)
                    {
                        sb.Append("O");
                    }
                    else
                    {
                        sb.Append("-");
                    }
                }
            }
            sb.Append(" ");
            if (turn == EdaxConst.TURN_BLACK)
            {
                sb.Append("*");
            }
            else
            {
                sb.Append("O");
            }
            return sb.ToString();
        }


        //2006/08/16 boardのインスタンスをcopy先にコピーする
        private void deepCopy(Board srcBoard, Board destBoard)
        {
            // Copies all 64 cells and nothing else. A caller that also needs the side to move sets
            // it separately, as the undo handlers do with copyturn.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    destBoard.setBoard(i, j, srcBoard.getBoard(i, j));
                }
            }
        }

        

        //2009.11.27:アンドゥ、取り消し処理
        private void undo_Click(object sender, EventArgs e)
        {
            // Undo rebuilds the position from boardCopy and replays every move of kifu except the
            // last, instead of reversing the last move. With a four-character kifu, only the first
            // pair is replayed, and kifu is then cut to those two characters.
            board.reset();
            deepCopy(boardCopy, board);
            turn = copyturn;

            for (int i = 0; i < kifu.Length - 2; i = i + 2)
            {
                // A side with no legal move is skipped before its move is tried.
                if (board.CheckPass(turn)) { turn = turn * -1; }
                // putStone takes the row digit (the second character) first, then the column
                // digit. If the move is illegal for turn, it is played for the other side and turn
                // is flipped back, which leaves the side that did not move as the next to move.
                if (board.putStone((Convert.ToInt32(kifu.Substring(i + 1, 1))), (Convert.ToInt32(kifu.Substring(i, 1))), turn))
                {
                    turn *= -1;
                }
                else { turn = turn * -1; board.putStone((Convert.ToInt32(kifu.Substring(i + 1, 1))), (Convert.ToInt32(kifu.Substring(i, 1))), turn); turn = turn * -1; }
                if (board.CheckPass(turn)) { turn = turn * -1; }
            }
            // On an empty kifu the loop above replays nothing (the bound is -2) and this guard
            // leaves kifu empty.
            if (kifu.Length > 0)
            {
                kifu = kifu.Substring(0, kifu.Length - 2);
            }
            if (研究モード.Checked)
            {
                // If the shortened line lies on the analysed line, the stored analysis for the
                // next move is shown instead of a fresh hint. The kifu.Length > 0 check keeps the
                // empty line, which IndexOf finds at 0, out of this branch. kifuNumGo then
                // rebuilds the board once more from the opening.
                if (indexAnalyzeKifu() != -1 && kifu.Length > 0)
                {
                    kifuNumGo(kifu.Length / 2);
                    showAnalyzeHint(kifu.Length / 2 + 1);
                }
                else
                {
                    showHint();
                }
            }

            showBoard();
        }



        //2009.11.19:アンドゥ、取り消し処理
        public void undoNoParam()
        {
            // Public copy of undo_Click's steps for callers without event arguments. The two
            // behave alike only while their bodies stay identical.
            board.reset();
            deepCopy(boardCopy, board);
            turn = copyturn;

            // Same replay as undo_Click.
            for (int i = 0; i < kifu.Length - 2; i = i + 2)
            {
                if (board.CheckPass(turn)) { turn = turn * -1; }
                if (board.putStone((Convert.ToInt32(kifu.Substring(i + 1, 1))), (Convert.ToInt32(kifu.Substring(i, 1))), turn))
                {
                    turn *= -1;
                }
                else { turn = turn * -1; board.putStone((Convert.ToInt32(kifu.Substring(i + 1, 1))), (Convert.ToInt32(kifu.Substring(i, 1))), turn); turn = turn * -1; }
                if (board.CheckPass(turn)) { turn = turn * -1; }
            }
            if (kifu.Length > 0)
            {
                kifu = kifu.Substring(0, kifu.Length - 2);
            }
            if (研究モード.Checked)
            {
                if (indexAnalyzeKifu() != -1 && kifu.Length > 0)
                {
                    kifuNumGo(kifu.Length / 2);
                    showAnalyzeHint(kifu.Length / 2 + 1);
                }
                else
                {
                    showHint();
                }
            }
            showBoard();
        }


        //2009.11.23:盤をクリックしたらその手が置ける場所かどうかを判定し、１ならアップデート›


        public Boolean putBoard(String putPoint)
        {

            // putPoint is "x,y", as held in a square's Text or a label's Name: character 0 is the
            // column and character 2 the row. So "5,4" plays column 5, row 4 and appends "54" to
            // kifu.
            bool flg = false;

            flg = board.putStone((Convert.ToInt32(putPoint.Substring(2, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn);

            if (flg)
            {
                kifu = kifu + putPoint.Substring(0, 1) + putPoint.Substring(2, 1);
                turn = turn * -1;
                // After a legal move, if the opponent has no move the turn passes back. If neither
                // side can move, turn is set to TURN_NON, which matches neither colour.
                if (board.CheckPass(turn))
                {
                    turn = turn * -1;
                    if (board.CheckPass(turn)) { turn = EdaxConst.TURN_NON; }
                }
            }
            else
            {
                return flg;
            }

            // Only a legal move redraws the board. The caller then sends the new line to the
            // engine.
            showBoard();

            return flg;
        }

        //2009.12.01:リドゥ
        private void redo_Click(object sender, EventArgs e)
        {

            // There is nothing to redo when kifu already reaches undoKifu's length. The next pair
            // is read at the current kifu length: with kifu "54" and undoKifu "544332", redo plays
            // "43".
            if (undoKifu.Length == kifu.Length) { return; }
            String putPoint = undoKifu.Substring(kifu.Length, 2);


            Boolean flg = board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn);
            // The pair is appended whether or not it is legal for turn. The else branch then plays
            // it for the other side, as in the undo replay.
            kifu += putPoint;
            if (flg)
            {
                turn *= -1;
            }
            else { turn = turn * -1; board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn); turn = turn * -1; }
            // Only one pass check runs here, after the move.
            if (board.CheckPass(turn)) { turn = turn * -1; }


            if (研究モード.Checked)
            {
                // -1 means the redone line is not part of the analysed line, so a fresh hint is
                // requested instead of stored results.
                if (indexAnalyzeKifu() != -1)
                {
                    kifuNumGo(kifu.Length / 2);
                    showAnalyzeHint(kifu.Length / 2 + 1);
                }
                else
                {
                    showHint();
                }
            }

            showBoard();
        }


        //2009.11.24:現在打った手が解析対象かどうかを返す
        private int indexAnalyzeKifu()
        {
            // Joins the analysed moves in play order, reversing iAnalyze's newest-first order, and
            // looks for the current line's converted form in that string. 0 means the current line
            // is a prefix of the analysed line and -1 means it is not found. An empty kifu gives
            // an empty search string, which IndexOf finds at 0.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < iAnalyze.Count; i++)
            {
                sb.Append(iAnalyze[iAnalyze.Count - 1 - i].kifu);
            }

            return sb.ToString().IndexOf(Util.ConvertKifuToCharAll(kifu));
        }



        /// <summary>
        /// Same steps as boards_Click, for clicks on the score, depth or used labels. The label
        /// Name holds the "x,y" square.
        /// </summary>
        private void scores_Click(object sender, EventArgs e)
        {
            if (!turn.Equals(com_turn))
            {
                if (!putBoard(((Label)sender).Name))
                {
                    return;
                }
                //クリックした手を反映する
                edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);
            }
            undoKifu = kifu;

            if (研究モード.Checked == true)
            {
                showHint();
            }


            // As in boards_Click, the engine is asked to move only when it is its turn, and
            // commands stay disabled until its move arrives.
            if (turn.Equals(com_turn) && !turn.Equals(EdaxConst.TURN_NON))
            {
                edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);
                edaxProcess.playGo(p);
                CmdEnableFalse();
            }


        }

        /// <summary>
        /// Invoke runs the changes on the UI thread, so callers on other threads can use it; called
        /// from the UI thread, it runs them at once. Only the menus and the Go button are disabled.
        /// The square controls stay enabled, and the click handlers compare turn with com_turn
        /// instead.
        /// </summary>
        public void CmdEnableFalse()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                redoendToolStripMenuItem.Enabled = false;
                undofirstToolStripMenuItem.Enabled = false;

                redo.Enabled = false;
                undo.Enabled = false;

                解析ToolStripMenuItem.Enabled = false;
                対局ToolStripMenuItem.Enabled = false;
                設定ToolStripMenuItem.Enabled = false;
                ファイルToolStripMenuItem.Enabled = false;
                btnGo.Enabled = false;
            }));
        }
        /// <summary>
        /// Reverses CmdEnableFalse. It also enables every square control and label, which
        /// CmdEnableFalse does not disable.
        /// </summary>
        public void CmdEnableTrue()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                redoendToolStripMenuItem.Enabled = true;
                undofirstToolStripMenuItem.Enabled = true;

                解析ToolStripMenuItem.Enabled = true;
                対局ToolStripMenuItem.Enabled = true;
                設定ToolStripMenuItem.Enabled = true;
                ファイルToolStripMenuItem.Enabled = true;

                redo.Enabled = true;
                undo.Enabled = true;
                btnGo.Enabled = true;

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        boards[i * 8 + j].Enabled = true;
                        scores[i * 8 + j].Enabled = true;
                        depths[i * 8 + j].Enabled = true;
                        used[i * 8 + j].Enabled = true;
                    }
                }
            }));

        }

        /// <summary>
        /// The lambda captures the loop variable i, but Invoke waits for the delegate to finish, so
        /// each call reads the current index before i advances. Each label costs one Invoke, so a
        /// call on one 64-label set makes 64 Invokes.
        /// </summary>
        public void clearLabel(System.Windows.Forms.Label[] labels)
        {
            for (int i = 0; i < labels.Length; i++)
            {
                this.Invoke(new MethodInvoker(() => {
                    labels[i].Text = "";
                }));
            }
        }
        /// <summary>
        /// Asks the engine for move evaluations of the current line. It does nothing while edaxMode
        /// is "a" or "ba"; analyzing sets "a". The steps run in order: clear and paint the labels,
        /// disable commands, stop any running search, send the current line, then request the book
        /// list, the verbosity and the hints. Commands are enabled again after edaxProcess.hint
        /// returns.
        /// </summary>
        public void showHint()
        {
            if (edaxMode == "a" || edaxMode == "ba")
            {
                return;
            }

            clearLabel(scores);
            clearLabel(used);
            clearLabel(depths);
            // DoEvents lets the cleared labels paint before the engine work below.
            Application.DoEvents();

            this.Invoke(new MethodInvoker(() =>
            {
                if (flgFirstLoad)
                {
                    lblEdaxStatus.Text = "Book読み込み中です。しばらくお待ちください・・";
                }
                else
                {
                    lblEdaxStatus.Text = "EDAXが考え中です。しばらくお待ちください・・";
                }
            }));
            CmdEnableFalse();

            //ヒント実行中なら実行を停止
            if (flgThinking)
            {
                stopThinking();
            }

            //現在の手番をedaxへ連携しておく
            edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);

            //定石情報をリストに表示
            if (bookOn.Checked && edaxNo.Checked)
            {
                // The book list is filled only when book display is on and no computer side is
                // chosen.
                showBook();
            }

            //手数（読みの深さ）を設定
            if (hintAll.Checked)
            {
                // Verbosity 3 goes with asking for every move, and 1 with any smaller count.
                edaxProcess.setVerbose("3", p);
            }
            else
            {
                edaxProcess.setVerbose("1", p);
            }

            //1手毎の評価値を取得
            edaxProcess.hint(Convert.ToInt32(hintNum), p, this);
            CmdEnableTrue();
        }

        /// <summary>
        /// Redraws every square from board, counting stones as it goes, then marks the last move of
        /// kifu with the last-move image. The counts, the move number, the side to move and the
        /// book name for the current line are set on the UI thread. With turn TURN_NON, the turn
        /// label keeps its last text.
        /// </summary>
        public void showBoard()
        {
            int blackCount = 0;
            int whiteCount = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    int wkInt = board.getBoard(y, x);

                    if (wkInt == EdaxConst.TURN_BLACK)
                    {
                        blackCount++;
                        boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.kuro;
                    }
                    else if (wkInt == EdaxConst.TURN_WHITE)
                    {
                        whiteCount++;
                        boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.siro;
                    }
                    else
                    {
                        boards[y * 8 + x].Image = global::edaxGUI.Properties.Resources.board;
                    }
                }
            }
            if (kifu.Length > 0)
            {
                // The local y holds kifu's column digit and x its row digit, so getBoard(x, y) and
                // index x * 8 + y both address the last-played square. For a last pair "54" that
                // is row 4, column 5, index 37.
                int y = Convert.ToInt32(kifu.Substring(kifu.Length - 2, 1));
                int x = Convert.ToInt32(kifu.Substring(kifu.Length - 1, 1));
                if (board.getBoard(x, y) == EdaxConst.TURN_BLACK)
                {
                    boards[x * 8 + y].Image = global::edaxGUI.Properties.Resources.nowKuro;
                }
                else if (board.getBoard(x, y) == EdaxConst.TURN_WHITE)
                {
                    boards[x * 8 + y].Image = global::edaxGUI.Properties.Resources.nowSiro;
                }
            }
            this.Invoke(new MethodInvoker(() =>
            {
                this.lblBlackNum.Text = Convert.ToString(blackCount);
                this.lblWhiteNum.Text = Convert.ToString(whiteCount);

                txtKifuNum.Text = Convert.ToString(kifu.Length / 2);

                if (turn.Equals(EdaxConst.TURN_BLACK))
                {
                    lblTurn.Text = "黒番";
                }
                else if (turn.Equals(EdaxConst.TURN_WHITE))
                {
                    lblTurn.Text = "白番";
                }


                String bookName = Util.getBookName(Util.ConvertKifuToCharAll(kifu));
                lblOtherMessage.Text = bookName;

            }));

            // DoEvents flushes the repaint so the board is visible before any longer call that
            // follows.
            Application.DoEvents();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Process.Close releases this component's resources; it does not itself end the engine
            // process.
            p.Close();
            this.Close();
        }

        private void 対局モード_Click(object sender, EventArgs e)
        {
            研究モード.Checked = false;
        }

        /// <summary>
        /// CheckOnClick toggles the item before Click is raised, so Checked here already holds the
        /// new state. Switching research mode either way drops any computer side. Turning it on
        /// shows and refreshes the evaluations; turning it off hides all three label sets.
        /// </summary>
        private void 研究モード_Click(object sender, EventArgs e)
        {
            edaxBlack.Checked = false;
            edaxWhite.Checked = false;
            edaxNo.Checked = true;
            bookPlay.Checked = false;
            com_turn = EdaxConst.TURN_NON;

            showBoard();

            //盤上に評価値を表示させる
            if (研究モード.Checked == true)
            {
                for (int y = 0; y < 8; y++)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        scores[y * 8 + x].Visible = true;
                        depths[y * 8 + x].Visible = true;
                        // Mono stacks a label shown again behind the squares: back to the front.
                        scores[y * 8 + x].BringToFront();
                        depths[y * 8 + x].BringToFront();
                    }
                }
                showHint();
            }
            else
            {
                for (int y = 0; y < 8; y++)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        scores[y * 8 + x].Visible = false;
                        depths[y * 8 + x].Visible = false;
                        used[y * 8 + x].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Resets to the standard opening with black to move and no computer side. boardCopy is not
        /// touched here, so a caller that wants undo to start from the opening resets it first, as
        /// 新規対局ToolStripMenuItem_Click does.
        /// </summary>
        public void newGame()
        {
            //2006/08/19 オセロを新規対局にする
            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            edaxNo.Checked = true;
            com_turn = EdaxConst.TURN_NON;
            board.reset();
            turn = EdaxConst.TURN_BLACK;
            kifu = "";


            //2006/09/02 解析モードが選択されていた場合のみヒントを表示
            if (研究モード.Checked == true)
            {
                // Hints run before the redraw, so the board images are updated only after showHint
                // returns.
                showHint();
            }

            showBoard();
        }





        private void 新規対局ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            //2007/01/01 コピーの盤と初期化
            boardCopy.reset();

            // boardCopy was reset just above, so undo and undofirst replay from the opening again
            // rather than from any earlier starting position.
            edaxProcess.newBoard(p);
            newGame();
        }

        private void edaxGUIについてToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //EdaxとGUIの結合作業
            MessageBox.Show("EdaxGUI ver 4.0.9 \r\nCopyRight サンプル作者 \r\nauthor@mail.example", "EdaxGUIについて");
        }


        private void 棋譜入力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one InputKifu window exists: the old one is closed before a new one is created
            // for this form.
            if (ip != null)
            {
                ip.Close();
            }
            ip = new InputKifu(this);
            ip.Show();
        }


        /// <summary>
        /// Starts a whole-line analysis. It stops a running hint, resets iAnalyze, saves the line
        /// in redoKifu and sends it to the engine before analyze and bookAnalyze. An empty line is
        /// not analysed. Afterwards edaxMode "a" keeps showHint from running.
        /// </summary>
        private void analyzing()
        {
            //ヒント実行中なら実行を停止
            if (flgThinking)
            {
                stopThinking();
            }

            lblEdaxStatus.Text = "現在解析中。しばらくお待ちください。。。";
            // Refresh paints the status text before the engine calls below.
            this.Refresh();

            //解析リストを初期化
            iAnalyze = new List<AnalyzeVo>();
            //2009.8.21:解析を実施する前に棋譜を保存
            redoKifu = kifu;

            //2006/02/13 棋譜の長さが0は解析しない。
            if (kifu.Length == 0)
            {
                lblEdaxStatus.Text = "";
                return;
            }
            if (azBf != null)
            {
                // Any previous Analyzer window is closed before a new analysis starts.
                azBf.Close();
            }
            //2006/08/19 分析をさせる手前にコマを戻す
            edaxProcess.play(Util.ConvertKifuToCharAll(kifu), p);

            edaxProcess.analyze(p, this);
            edaxProcess.bookAnalyze(p, this);
            edaxMode = "a";
        }


        private void 後ろから解析_Click(object sender, EventArgs e)
        {
            clearLabel(scores);
            clearLabel(used);
            clearLabel(depths);
            // analyzeKifu keeps the analysed line so that a later listDetail selection can replay
            // it.
            analyzeKifu = kifu;
            analyzing();
        }

        private void edaxNo_Click(object sender, EventArgs e)
        {
            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            // The engine plays neither side; the board is only redrawn.
            com_turn = EdaxConst.TURN_NON;
            showBoard();

        }

        /// <summary>
        /// Makes the engine play white and turns research mode off, hiding every evaluation label
        /// and clearing the book list. Choosing the side does not ask the engine to move even if
        /// white is to move; boards_Click and scores_Click do that after the next human move.
        /// </summary>
        private void edaxWhite_Click(object sender, EventArgs e)
        {
            edaxNo.Checked = false;
            edaxBlack.Checked = false;
            研究モード.Checked = false;
            com_turn = EdaxConst.TURN_WHITE;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    scores[y * 8 + x].Visible = false;
                    depths[y * 8 + x].Visible = false;
                    used[y * 8 + x].Visible = false;
                }
            }
            showBoard();
            if (turn == EdaxConst.TURN_WHITE)
            {
                showBoard();
            }

            //2006/08/18
            if (研究モード.Checked)
            {
                showHint();
            }
            listBookInfo.Items.Clear();
        }

        /// <summary>
        /// Same steps as edaxWhite_Click, with the engine playing black.
        /// </summary>
        private void edaxBlack_Click(object sender, EventArgs e)
        {
            edaxWhite.Checked = false;
            edaxNo.Checked = false;
            研究モード.Checked = false;
            com_turn = EdaxConst.TURN_BLACK;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    scores[y * 8 + x].Visible = false;
                    depths[y * 8 + x].Visible = false;
                    used[y * 8 + x].Visible = false;
                }
            }
            showBoard();
            if (turn == EdaxConst.TURN_BLACK)
            {
                showBoard();
            }

            //2006/08/18
            if (研究モード.Checked)
            {
                showHint();
            }
            listBookInfo.Items.Clear();
        }

        //2007/09/25 クリップボードに棋譜を出力するメニュー追加
        private void 棋譜を出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the line as converted by Util.ConvertKifuToCharAll, not the digit pairs kept
            // in kifu.
            Clipboard.SetDataObject(Util.ConvertKifuToCharAll(kifu));
        }


        //2009.12.18:対称形で棋譜を出力
        private void 棋譜を出力対称変換_Click(object sender, EventArgs e)
        {
            // Copies the current line rewritten for another first move. The converted line is
            // passed to Util.convertKifuKaiten twice: once with its own first move, then with the
            // start the user types. Only F5, D3, C4 and E6, in upper case, are accepted; anything
            // else shows a message and copies nothing.
            String strKifuStart = "";
            String strKifu = "";

            if (kifu.Length == 0)
            {
                return;
            }

            if (kifu.Length != 0)
            {
                strKifuStart = Util.ConvertKifuToCharAll(kifu.Substring(0, 2));
                strKifu = Util.convertKifuKaiten(Util.ConvertKifuToCharAll(kifu), strKifuStart, false);
            }

            String otherStart = Microsoft.VisualBasic.Interaction.InputBox(
                                        "棋譜開始位置を入力してください(F5,D3,C4,E6)", "棋譜開始位置", "F5", 200, 100);
            if (otherStart != "F5" && otherStart != "D3" && otherStart != "C4" && otherStart != "E6")
            {
                MessageBox.Show("棋譜開始位置を正しく入力してください(F5,D3,C4,E6)");
                return;
            }

            Clipboard.SetDataObject(Util.convertKifuKaiten(strKifu, otherStart, false));
            MessageBox.Show("クリップボードにコピーしました");
        }



        //EdaxGUIのレベルを設定する
        private void level_Click(object sender, EventArgs e)
        {
            // Radio-style choice of engine level: every item is cleared, the clicked one is
            // checked and the matching value is sent to the engine. Changing the level also drops
            // any computer side and practice mode.
            String wkCustomLevel = "";

            //2006/08/18 ヒントを開始していない状態でレベルを上げるとやや不安定
            edaxBlack.Checked = false;
            edaxWhite.Checked = false;
            edaxNo.Checked = true;
            bookPlay.Checked = false;
            com_turn = EdaxConst.TURN_NON;

            showBoard();

            level1.Checked = false;
            level2.Checked = false;
            level3.Checked = false;
            level4.Checked = false;
            level6.Checked = false;
            level8.Checked = false;
            level12.Checked = false;
            level16.Checked = false;
            level18.Checked = false;
            level20.Checked = false;
            level22.Checked = false;
            level24.Checked = false;
            level26.Checked = false;
            level28.Checked = false;
            level30.Checked = false;
            level32.Checked = false;
            level34.Checked = false;
            level35.Checked = false;

            CustomLevel.Checked = false;
            ((ToolStripMenuItem)sender).Checked = true;

            //edaxへレベルを設定する
            if (level1.Checked)
            {
                edaxProcess.setLevel("1", p);
            }
            else if (level2.Checked)
            {
                edaxProcess.setLevel("2", p);
            }
            else if (level3.Checked)
            {
                edaxProcess.setLevel("3", p);
            }
            else if (level4.Checked)
            {
                edaxProcess.setLevel("4", p);
            }
            else if (level6.Checked)
            {
                edaxProcess.setLevel("6", p);
            }
            else if (level8.Checked)
            {
                edaxProcess.setLevel("8", p);
            }
            else if (level12.Checked)
            {
                edaxProcess.setLevel("12", p);
            }
            else if (level16.Checked)
            {
                edaxProcess.setLevel("16", p);
            }
            else if (level18.Checked)
            {
                edaxProcess.setLevel("18", p);
            }
            else if (level20.Checked)
            {
                edaxProcess.setLevel("20", p);
            }
            else if (level22.Checked)
            {
                edaxProcess.setLevel("22", p);
            }
            else if (level24.Checked)
            {
                edaxProcess.setLevel("24", p);
            }
            else if (level26.Checked)
            {
                edaxProcess.setLevel("26", p);
            }
            else if (level28.Checked)
            {
                edaxProcess.setLevel("28", p);
            }
            else if (level30.Checked)
            {
                edaxProcess.setLevel("30", p);
            }
            else if (level32.Checked)
            {
                edaxProcess.setLevel("32", p);
            }
            else if (level34.Checked)
            {
                edaxProcess.setLevel("34", p);
            }
            else if (level35.Checked)
            {
                edaxProcess.setLevel("35", p);
            }
            else if (CustomLevel.Checked)
            {
                // The custom item asks for a level from 1 to 64, with 18 as the default.
                // Out-of-range or non-numeric input, including the empty string InputBox returns
                // on Cancel, sets level 18 and returns before saving, so the saved level stays as
                // it was.
                String input = Microsoft.VisualBasic.Interaction.InputBox("レベルを入力してください(1～64)", "レベル設定", "18", 200, 100);
                try
                {
                    int wk = int.Parse(input);
                    if (wk < 1 || wk > 64)
                    {
                        MessageBox.Show("レベルは1～64の数値で入力してください");
                        CustomLevel.Text = "カスタム(18)";
                        wkCustomLevel = "18";
                        edaxProcess.setLevel("18", p);
                        return;
                    }
                    CustomLevel.Text = "カスタム(" + input + ")";
                    wkCustomLevel = input;
                    edaxProcess.setLevel(input, p);
                }
                catch (Exception)
                {
                    MessageBox.Show("レベルは1～64の数値で入力してください");
                    CustomLevel.Text = "カスタム(18)";
                    wkCustomLevel = "18";
                    edaxProcess.setLevel("18", p);
                    return;
                }
            }

            if (CustomLevel.Checked == false)
            {
                // For fixed items the item's Text is saved, so it must read as a bare number such
                // as "16" for edaxGUI_Load to restore it. The custom item saves the number typed
                // instead. The level field changes only in this branch.
                level = ((ToolStripMenuItem)sender).Text;
                Settei.setLevel(((ToolStripMenuItem)sender).Text);
            }
            else
            {
                Settei.setLevel(wkCustomLevel);
            }
        }

        //edaxGUIのコアの上限を設定する
        private void core_Click(object sender, EventArgs e)
        {
            // Same radio pattern as level_Click, for the core count. The clicked item's Text is
            // saved, so it must match one of the "1" to "12" cases in edaxGUI_Load.
            core1.Checked = false;
            core2.Checked = false;
            core3.Checked = false;
            core4.Checked = false;
            core5.Checked = false;
            core6.Checked = false;
            core7.Checked = false;
            core8.Checked = false;
            core9.Checked = false;
            core10.Checked = false;
            core11.Checked = false;
            core12.Checked = false;

            ((ToolStripMenuItem)sender).Checked = true;

            //edaxへコア数を設定する
            if (core1.Checked)
            {
                edaxProcess.setCore("1", p);
            }
            else if (core2.Checked)
            {
                edaxProcess.setCore("2", p);
            }
            else if (core3.Checked)
            {
                edaxProcess.setCore("3", p);
            }
            else if (core4.Checked)
            {
                edaxProcess.setCore("4", p);
            }
            else if (core5.Checked)
            {
                edaxProcess.setCore("5", p);
            }
            else if (core6.Checked)
            {
                edaxProcess.setCore("6", p);
            }
            else if (core7.Checked)
            {
                edaxProcess.setCore("7", p);
            }
            else if (core8.Checked)
            {
                edaxProcess.setCore("8", p);
            }
            else if (core9.Checked)
            {
                edaxProcess.setCore("9", p);
            }
            else if (core10.Checked)
            {
                edaxProcess.setCore("10", p);
            }
            else if (core11.Checked)
            {
                edaxProcess.setCore("11", p);
            }
            else if (core12.Checked)
            {
                edaxProcess.setCore("12", p);
            }

            showBoard();

            Settei.setCoreNum(((ToolStripMenuItem)sender).Text);
        }

        //評価値の表示数を設定する
        private void hint_Click(object sender, EventArgs e)
        {
            // Only stores the count used by the next showHint; nothing is sent to the engine here.
            // The all item maps to "64".
            hint1.Checked = false;
            hint2.Checked = false;
            hint3.Checked = false;
            hint4.Checked = false;
            hint5.Checked = false;
            hint6.Checked = false;
            hint7.Checked = false;
            hint8.Checked = false;
            hintAll.Checked = false;

            ((ToolStripMenuItem)sender).Checked = true;

            if (hint1.Checked)
            {
                hintNum = "1";
            }
            else if (hint2.Checked)
            {
                hintNum = "2";
            }
            else if (hint3.Checked)
            {
                hintNum = "3";
            }
            else if (hint4.Checked)
            {
                hintNum = "4";
            }
            else if (hint5.Checked)
            {
                hintNum = "5";
            }
            else if (hint6.Checked)
            {
                hintNum = "6";
            }
            else if (hint7.Checked)
            {
                hintNum = "7";
            }
            else if (hint8.Checked)
            {
                hintNum = "8";
            }
            else if (hintAll.Checked)
            {
                hintNum = "64";
            }
            Settei.setHintNum(hintNum);
        }


        //2007/08/19 定石学習
        private void bookStore_Click(object sender, EventArgs e)
        {
            // Refresh shows the status text before the book store call, and the evaluations are
            // refreshed after it.
            lblEdaxStatus.Text = "ただいま学習中です。しばらくお待ちください・・";
            this.Refresh();

            edaxProcess.bookStore(p,this);
            showHint();
        }

        private void deviate_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; choosing No leaves the engine untouched.
            DialogResult result = MessageBox.Show("枝の作成は大変時間がかかります。\r\n" +
                                                    "特にゲーム進行が少ない場合は危険です。\r\n" +
                                                    "枝を作成しますか？",
                                "警告！！！",
                                MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                edaxProcess.deviate(p);
            }
        }
        private void enhance_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; choosing No leaves the engine untouched.
            DialogResult result = MessageBox.Show("リーフの補完は大変時間がかかります。\r\n" +
                                                    "リーフを補完しますか？",
                                    "警告！！！",
                                    MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                edaxProcess.enhance(p);
            }
        }
        private void bookMarge_Click(object sender, EventArgs e)
        {

        }
        private void addDB_Click(object sender, EventArgs e)
        {

        }

        //2009.7.10:定石学習機能を学習機能に変更
        private void bookON_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item, so on means fill the list now and off
            // means clear it.
            if (bookOn.Checked)
            {
                showBook();
            }
            else
            {
                listBookInfo.Items.Clear();
            }

        }
        //2009.7.10:定石学習機能を学習機能に変更により追加
        private void bookNew_Click(object sender, EventArgs e)
        {
            // Each click opens a new BookNew window tied to this form.
            BookNew frm = new BookNew(this);
            frm.Show();
        }

        private void bookfix_Click(object sender, EventArgs e)
        {
            edaxProcess.bookFix(p);
        }

        //2009.7.10:棋譜番号を入力して次に進める機能追加
        public void kifuNumGo(int kifuNum)
        {
            // Jumps to move kifuNum of undoKifu by replaying from the opening with black to move,
            // not from boardCopy. The labels are cleared even when the jump is refused.
            clearLabel(scores);
            clearLabel(used);
            clearLabel(depths);
            Application.DoEvents();

            //2009.7.11:棋譜番号から棋譜の最大値を取得し、入力値が最大値を超えていた場合に処理しない
            if ((kifuNum * 2) > undoKifu.Length)
            {
                // Refused when undoKifu is shorter. With undoKifu holding 10 moves (20
                // characters), 11 returns here and 10 replays the whole line. kifuNum 0 gives the
                // opening position.
                return;
            }

            //2009.7.12:実行する直前に盤面をクリア
            board.reset();
            turn = EdaxConst.TURN_BLACK;
            kifu = "";
            for (int i = 0; i < kifuNum; i++)
            {
                String putPoint = undoKifu.Substring(i * 2, 2);

                // A move illegal for turn is played for the other side, as in the undo replay. No
                // CheckPass runs between moves here.
                Boolean flg = board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn);
                kifu += putPoint;
                if (flg)
                {
                    turn *= -1;
                }
                else { turn = turn * -1; board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn); turn = turn * -1; }

            }

            showBoard();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // Only digits are accepted, so an empty box does nothing. The move number then goes to
            // kifuNumGo with any computer side and practice mode cleared.
            Regex regex = new Regex("^[0-9]+$");

            if (!regex.IsMatch(txtKifuNum.Text))
            {
                return;
            }
            int kifuNum = Convert.ToInt32(txtKifuNum.Text);

            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            edaxNo.Checked = true;
            bookPlay.Checked = false;
            com_turn = EdaxConst.TURN_NON;

            kifuNumGo(kifuNum);

            if (研究モード.Checked == true)
            {
                showHint();
            }
        }

        //2007/09/18
        private void depth_Click(object sender, EventArgs e)
        {
            // Saves the chosen depth and sends it to the engine at once.
            depth15.Checked = false;
            depth20.Checked = false;
            depth25.Checked = false;
            depth30.Checked = false;
            depth35.Checked = false;
            depth40.Checked = false;
            ((ToolStripMenuItem)sender).Checked = true;
            if (depth15.Checked == true)
            {
                depth = "15";
            }
            else if (depth20.Checked == true)
            {
                depth = "20";
            }
            else if (depth25.Checked == true)
            {
                depth = "25";
            }
            else if (depth30.Checked == true)
            {
                depth = "30";
            }
            else if (depth35.Checked == true)
            {
                depth = "35";
            }
            else if (depth40.Checked == true)
            {
                depth = "40";
            }
            Settei.setDepth(depth);
            edaxProcess.setBookDepth(depth, p);

        }

        private void 解析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forces research mode on, unlike 研究モード_Click, which toggles it. It then shows the
            // evaluation labels and requests hints.
            研究モード.Checked = true;
            edaxBlack.Checked = false;
            edaxWhite.Checked = false;
            edaxNo.Checked = true;
            bookPlay.Checked = false;
            com_turn = EdaxConst.TURN_NON;

            showBoard();

            //盤上に評価値を表示させる
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    scores[y * 8 + x].Visible = true;
                    depths[y * 8 + x].Visible = true;
                    // Mono stacks a label shown again behind the squares: back to the front.
                    scores[y * 8 + x].BringToFront();
                    depths[y * 8 + x].BringToFront();
                }
            }
            showHint();
        }

        //2007/09/18
        private void bookLevel_Click(object sender, EventArgs e)
        {
            // Saves the chosen book level. The engine call below passes depth, as depth_Click
            // does, not sBookLevel.
            bookLevel20.Checked = false;
            bookLevel22.Checked = false;
            bookLevel24.Checked = false;
            bookLevel26.Checked = false;
            bookLevel28.Checked = false;
            bookLevel30.Checked = false;
            ((ToolStripMenuItem)sender).Checked = true;

            if (bookLevel20.Checked == true)
            {
                sBookLevel = "20";
            }
            else if (bookLevel22.Checked == true)
            {
                sBookLevel = "22";
            }
            else if (bookLevel24.Checked == true)
            {
                sBookLevel = "24";
            }
            else if (bookLevel26.Checked == true)
            {
                sBookLevel = "26";
            }
            else if (bookLevel28.Checked == true)
            {
                sBookLevel = "28";
            }
            else if (bookLevel30.Checked == true)
            {
                sBookLevel = "30";
            }
            Settei.setBookLevel(sBookLevel);
            edaxProcess.setBookDepth(depth, p);

        }

        private void stopToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            stopThinking();
        }

        //2010.06.15
        private void stopThinking()
        {
            // Stops the engine search and resets the side menu to none; com_turn is left as it
            // was.
            edaxProcess.stop(p);
            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            edaxNo.Checked = true;
        }


        #region データベース機能
        #region GGFの読み込み
        //2007/11/04
        private void データベースを読み込むToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads a GGF file into kifuInfo, opens a fresh database window on it and keeps a
            // master copy. Cancelling clears the name label, empties kifuInfo and marks no
            // database as open.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter =
                "GGFファイル(*.ggf)|*.ggf;";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int index = ofd.FileName.LastIndexOf("\\");
                // Only the file name after the last backslash is shown.
                lblDBname.Text = ofd.FileName.Substring(index + 1);
                kifuInfo = Util.makeKifuInfo(ofd.FileName);

                dataBaseOpenFlg = true;
                if (databaseForm != null)
                {
                    databaseForm.Close();
                }

                databaseForm = new Database(ref kifuInfo, this);
                databaseForm.Show();
                // Runs after the window is built and copies the loaded lists into mastKifuInfo.
                copyFromFile();

            }
            else
            {
                lblDBname.Text = "";
                if (kifuInfo != null)
                {
                    kifuInfo.Clear();
                }
                dataBaseOpenFlg = false;

            }
        }

        //2009.11.30
        private void データベース設定ToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // Rebuilds kifuInfo from mastKifuInfo before opening a new window, so the window
            // starts from the games as loaded. Both load handlers set kifuInfo and mastKifuInfo
            // together, which copyFromMaster relies on.
            if (databaseForm != null)
            {
                databaseForm.Close();
            }
            copyFromMaster();
            databaseForm = new Database(ref kifuInfo, this);
            databaseForm.Show();
        }

        //2009.11.23
        private void データベースを読み込むPGNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as the GGF loader, using Util.makeKifuInfoPGN on a .txt file.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter =
                "PGNファイル(*.txt)|*.txt;";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int index = ofd.FileName.LastIndexOf("\\");
                lblDBname.Text = ofd.FileName.Substring(index + 1);
                kifuInfo = Util.makeKifuInfoPGN(ofd.FileName);

                dataBaseOpenFlg = true;
                if (databaseForm != null)
                {
                    databaseForm.Close();
                }

                databaseForm = new Database(ref kifuInfo, this);
                databaseForm.Show();
                copyFromFile();

            }
            else
            {
                lblDBname.Text = "";
                if (kifuInfo != null)
                {
                    kifuInfo.Clear();
                }
                dataBaseOpenFlg = false;
            }
        }
        //2009.11.30 より　ファイルから読み込んだ時にMasterに保管する処理
        private void copyFromFile()
        {
            // Builds a fresh master from the five parallel lists of kifuInfo, index by index, so
            // each list must be at least as long as kifuList. The entries are added as they are.
            mastKifuInfo = new KifuInfo();
            if (kifuInfo != null)
            {
                for (int index = 0; index < kifuInfo.kifuList.Count; index++)
                {
                    mastKifuInfo.kifuList.Add(kifuInfo.kifuList[index]);
                    mastKifuInfo.playerBlackList.Add(kifuInfo.playerBlackList[index]);
                    mastKifuInfo.playerWhiteList.Add(kifuInfo.playerWhiteList[index]);
                    mastKifuInfo.gameTime.Add(kifuInfo.gameTime[index]);
                    mastKifuInfo.results.Add(kifuInfo.results[index]);
                }
            }

        }

        //2009.11.30 より　データベース設定からはMasterの値を読み込む
        private void copyFromMaster()
        {
            // Clears kifuInfo in place and refills it from the master, so the same kifuInfo object
            // is kept.
            if (kifuInfo != null)
            {
                kifuInfo.Clear();
                for (int index = 0; index < mastKifuInfo.kifuList.Count; index++)
                {
                    kifuInfo.kifuList.Add(mastKifuInfo.kifuList[index]);
                    kifuInfo.playerBlackList.Add(mastKifuInfo.playerBlackList[index]);
                    kifuInfo.playerWhiteList.Add(mastKifuInfo.playerWhiteList[index]);
                    kifuInfo.gameTime.Add(mastKifuInfo.gameTime[index]);
                    kifuInfo.results.Add(mastKifuInfo.results[index]);
                }
            }
        }
        #endregion

        //2010.06.4
        private void 棋譜コンバーター起動ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Keeps one converter window: an existing one is closed and replaced by a new one.
            if (kifuConvert == null)
            {
                kifuConvert = new Form1();
                kifuConvert.Show();
            }
            else
            {
                kifuConvert.Close();
                kifuConvert = new Form1();
                kifuConvert.Show();
            }
        }


        /// <summary>
        /// Advances the rotation by 90 degrees and moves every square control and its labels to
        /// match, using the current picBoard size. Square size is picBoard's size scaled from a
        /// 518-pixel board with 58-pixel squares: a 600-pixel board gives ceil(67.18) = 68.
        /// </summary>
        private void doKaiten()
        {
            //2008.1.8 画像サイズ
            int width = Convert.ToInt32(Math.Ceiling(picBoard.Size.Width * 58.0 / 518.0));
            int height = Convert.ToInt32(Math.Ceiling(picBoard.Size.Height * 58.0 / 518.0));

            // wkAdd centres the board when the window is much wider than tall: 1100 by 700 gives
            // (1100 - 700 - 240) / 2 + 3 = 83, and narrower windows get 3.
            int wkAdd = (Size.Width - Size.Height - 240);
            if (wkAdd < 0) { wkAdd = 0; }
            else { wkAdd = wkAdd / 2; }
            wkAdd = wkAdd + 3;

            // kaiten goes 0, 90, 180, 270 and back to 0. The label shows the angle only when it is
            // not 0.
            this.kaiten = kaiten + 90;
            if (kaiten == 360)
            {
                this.kaiten = 0;
            }
            if (kaiten != 0)
            {
                lblKaiten.Text = kaiten + "度";

            }
            else
            {
                lblKaiten.Text = "";
            }
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Each case maps square (x, y) to a screen cell: 0 keeps (x, y), 90 uses
                    // column y and row 7 - x, 180 uses (7 - x, 7 - y), and 270 uses column 7 - y
                    // and row x. At 90 the top-left square (0, 0) moves to the bottom-left cell.
                    if (kaiten == 0)
                    {//口の画像の左上のX,Yを差し引いている
                        // With 58-pixel squares the offsets are exact: square (0, 0) lands at (27
                        // + wkAdd, 55). With wkAdd 3 that is (30, 55), the position edaxGUI_Load
                        // gives it.
                        boards[y * 8 + x].Location = new System.Drawing.Point((x * width) + 27 * width / 58 + wkAdd, (y * height) + 27 * height / 58 + 28);
                        scores[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 30 * height / 58 + 35);
                        used[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 67 * height / 58 + 35);
                        depths[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 57 * height / 58 + 35);
                    }
                    else if (kaiten == 90)
                    {
                        boards[y * 8 + x].Location = new System.Drawing.Point((y * width) + 27 * width / 58 + wkAdd, ((7 - x) * height) + 27 * height / 58 + 28);
                        scores[y * 8 + x].Location = new System.Drawing.Point((y * width) + 29 * width / 58 + wkAdd, ((7 - x) * height) + 30 * height / 58 + 35);
                        used[y * 8 + x].Location = new System.Drawing.Point((y * width) + 29 * width / 58 + wkAdd, ((7 - x) * height) + 67 * height / 58 + 35);
                        depths[y * 8 + x].Location = new System.Drawing.Point((y * width) + 29 * width / 58 + wkAdd, ((7 - x) * height) + 57 * height / 58 + 35);
                    }
                    else if (kaiten == 180)
                    {
                        boards[y * 8 + x].Location = new System.Drawing.Point(((7 - x) * width) + 27 * width / 58 + wkAdd, ((7 - y) * height) + 27 * height / 58 + 28);
                        scores[y * 8 + x].Location = new System.Drawing.Point(((7 - x) * width) + 29 * width / 58 + wkAdd, ((7 - y) * height) + 30 * height / 58 + 35);
                        used[y * 8 + x].Location = new System.Drawing.Point(((7 - x) * width) + 29 * width / 58 + wkAdd, ((7 - y) * height) + 67 * height / 58 + 35);
                        depths[y * 8 + x].Location = new System.Drawing.Point(((7 - x) * width) + 29 * width / 58 + wkAdd, ((7 - y) * height) + 57 * height / 58 + 35);
                    }
                    else if (kaiten == 270)
                    {
                        boards[y * 8 + x].Location = new System.Drawing.Point(((7 - y) * width) + 27 * width / 58 + wkAdd, (x * height) + 27 * height / 58 + 28);
                        scores[y * 8 + x].Location = new System.Drawing.Point(((7 - y) * width) + 29 * width / 58 + wkAdd, (x * height) + 30 * height / 58 + 35);
                        used[y * 8 + x].Location = new System.Drawing.Point(((7 - y) * width) + 29 * width / 58 + wkAdd, (x * height) + 67 * height / 58 + 35);
                        depths[y * 8 + x].Location = new System.Drawing.Point(((7 - y) * width) + 29 * width / 58 + wkAdd, (x * height) + 57 * height / 58 + 35);
                    }
                }
            }
        }

        private void 反転ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click turns the board a further 90 degrees.
            doKaiten();
        }

        private void SS_Click(object sender, EventArgs e)
        {
            // Copies the screen pixels where picBoard is shown into a bitmap of picBoard's size,
            // puts the bitmap on the clipboard, then offers to save it as a file.
            Rectangle area = new Rectangle(
                this.PointToScreen(picBoard.Location).X,
                this.PointToScreen(picBoard.Location).Y,
                this.PointToScreen(picBoard.Location).X + picBoard.Size.Width,
                this.PointToScreen(picBoard.Location).Y + picBoard.Size.Height);
            //現在の画面のスクリーンショットを取得
            Bitmap cap = new Bitmap(picBoard.Size.Width, picBoard.Size.Height);

            using (Graphics g = Graphics.FromImage(cap))
            {
                g.CopyFromScreen(area.X, area.Y, 0, 0, area.Size, CopyPixelOperation.SourceCopy);
            }
            // false means the image stays on the clipboard only while the application runs.
            Clipboard.SetDataObject(cap, false);

            //名前を付けて保存ダイアログボックスを作成
            SaveFileDialog sfd = new SaveFileDialog();
            //ファイルの種類を設定
            sfd.Filter =
                "jpgファイル(*.jpg)|*.jpg|pngファイル(*.png)|*.png|すべてのファイル(*.*)|*.*";
            //ダイアログボックスのタイトルを指定する
            sfd.Title = "スクリーンショットを保存する";
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            sfd.RestoreDirectory = true;
            //ダイアログボックスを表示し、戻り値が[保存]の時は、
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //jpgの場合
                if (sfd.FileName.LastIndexOf(".jpg") != -1)
                {
                    cap.Save(sfd.FileName, ImageFormat.Jpeg);
                }
                else
                {
                    // Without a format argument, Bitmap.Save uses PNG for a bitmap created in
                    // memory, so .png and any other names are written as PNG.
                    cap.Save(sfd.FileName);
                }
            }

        }

        /// <summary>
        /// Lays out the board and the side controls for the window size; below 870 by 640 nothing
        /// moves. The board side is the smaller of width - 352 and height - 112. At 870 by 640 that
        /// is min(518, 528) = 518, the base size, which gives 58-pixel squares.
        /// </summary>
        private void resize()
        {
            if (Size.Width < 870 || Size.Height < 640)
            {
                return;
            }

            int wkWidth = Size.Width - 352;
            int wkHeight = Size.Height - 112;
            if (wkWidth > wkHeight)
            {
                wkWidth = wkHeight;
            }
            else
            {
                wkHeight = wkWidth;
            }

            // 2008.1.8 画像サイズ

            int wkAdd = (Size.Width - Size.Height - 240);
            if (wkAdd <= 0) { wkAdd = 0; }
            else { wkAdd = wkAdd / 2; }
            wkAdd = wkAdd + 3;
            picBoard.Size = new Size(wkWidth, wkHeight);
            int width = Convert.ToInt32(Math.Ceiling(picBoard.Size.Width * 58.0 / 518.0));
            int height = Convert.ToInt32(Math.Ceiling(picBoard.Size.Height * 58.0 / 518.0));
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    //2008.1.8　口と口の間のサイズ 58-1
                    //2008.1.8　舞鶴b型   58-1
                    boards[y * 8 + x].Size = new System.Drawing.Size(width, height);
                    boards[y * 8 + x].Location = new System.Drawing.Point((x * width) + 27 * width / 58 + wkAdd, (y * height) + 27 * height / 58 + 28);
                    //2008.1.8 文字サイズ＞枠の文字サイズ-３
                    //2008.1.8 文字サイズ＞枠の文字サイズ-1
                    scores[y * 8 + x].Size = new System.Drawing.Size(width - 3 * width / 58, 22 * height / 58);
                    scores[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 30 * height / 58 + 35);
                    // Fonts scale with board height: 16 points at 518 pixels, and 18 at 600
                    // through integer division (600 * 16 / 518 = 18).
                    scores[y * 8 + x].Font = new Font("ＭＳ Pゴシック", picBoard.Size.Height * 16 / 518, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

                    // Depth and used labels get 10 points at 518 pixels, scaled the same way.
                    depths[y * 8 + x].Font = new Font("ＭＳ ゴシック", picBoard.Size.Height * 10 / 518, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                    //2008.1.8 文字サイズ＞枠の文字サイズ-3
                    depths[y * 8 + x].Size = new System.Drawing.Size(width - 3 * width / 58, 15 * height / 58);
                    //2008.1.8 口と口の間58-58
                    depths[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 57 * height / 58 + 35);

                    used[y * 8 + x].Font = new Font("ＭＳ ゴシック", picBoard.Size.Height * 10 / 518, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

                    //2008.1.8 文字サイズ＞枠の文字サイズ-3
                    used[y * 8 + x].Size = new System.Drawing.Size(width - 3 * width / 58, 15 * height / 58);
                    //2008.1.8 口と口の間116-58
                    used[y * 8 + x].Location = new System.Drawing.Point((x * width) + 29 * width / 58 + wkAdd, (y * height) + 67 * height / 58 + 35);
                }
            }


            picBoard.Location = new System.Drawing.Point(wkAdd,
                                                         picBoard.Location.Y);
            // The side controls are placed right of the board and chained from each other's
            // current positions and widths, so the order of these assignments matters.
            lblTurn.Location = new System.Drawing.Point(picBoard.Size.Width + wkAdd + 5,
                                                        lblTurn.Location.Y);
            lblScore.Location = new System.Drawing.Point(picBoard.Size.Width + wkAdd + 5 + lblTurn.Size.Width,
                                                            lblTurn.Location.Y);
            txtKifuNum.Location = new System.Drawing.Point(picBoard.Size.Width + wkAdd + 5,
                                                            txtKifuNum.Location.Y);
            lblKaiten.Location = new System.Drawing.Point((txtKifuNum.Location.X + txtKifuNum.Width + 10),
                                                            lblKaiten.Location.Y);
            lblKifuNum.Location = new System.Drawing.Point((txtKifuNum.Location.X + txtKifuNum.Width + 10),
                                                            lblKifuNum.Location.Y);
            lblBlack.Location = new System.Drawing.Point(picBoard.Size.Width + wkAdd + 5,
                                                            lblBlack.Location.Y);
            lblBlackNum.Location = new System.Drawing.Point(lblBlack.Location.X + lblBlack.Width,
                                                            lblBlackNum.Location.Y);
            lblWhite.Location = new System.Drawing.Point(lblBlackNum.Location.X + lblBlackNum.Width + 20,
                                                            lblWhite.Location.Y);
            lblWhiteNum.Location = new System.Drawing.Point(lblWhite.Location.X + lblWhite.Width,
                                                            lblWhiteNum.Location.Y);

            lblOtherMessage.Location = new System.Drawing.Point(picBoard.Size.Width + wkAdd + 5,
                                                                lblOtherMessage.Location.Y);
            btnGo.Location = new System.Drawing.Point((lblKifuNum.Location.X + lblKifuNum.Width + 10),
                                                        btnGo.Location.Y);
            listDetail.Location = new System.Drawing.Point((picBoard.Size.Width + wkAdd) + 2,
                                                            listDetail.Location.Y);
            // listDetail's height follows the board, 151 pixels shorter.
            listDetail.Size = new System.Drawing.Size(listDetail.Size.Width,
                                                      picBoard.Size.Height - 151);
            foreach (ColumnHeader ch in listDetail.Columns)
            {
                // A width of -2 asks ListView to size each column to its header text.
                ch.Width = -2;
            }

            listBookInfo.Location = new System.Drawing.Point((picBoard.Size.Width + wkAdd) + 2, picBoard.Size.Height);
            foreach (ColumnHeader ch in listBookInfo.Columns)
            {
                ch.Width = -2;
            }
            lblEdaxStatus.Location = new System.Drawing.Point(lblEdaxStatus.Location.X,
                                                                picBoard.Size.Height + 39);
            // doKaiten always adds 90 degrees, so stepping back 90 first re-lays the squares at
            // the same rotation: 180 becomes 90, and doKaiten returns it to 180.
            kaiten = kaiten - 90;
            doKaiten();
        }

        private void edaxGUI_Resize(object sender, EventArgs e)
        {
            resize();
        }

        private void 対戦成績ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Seiseki frm = new Seiseki();
            frm.Show();
        }


        private void undofirstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 1手に戻る

            // Goes back to the starting position in boardCopy, with copyturn to move and an empty
            // kifu. undoKifu is kept, so redo and redoEnd can move forward again.
            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            edaxNo.Checked = true;
            com_turn = EdaxConst.TURN_NON;

            board.reset();
            deepCopy(boardCopy, board);
            turn = copyturn;
            kifu = "";

            //2006/09/02 解析モードが選択されていた場合のみヒントを表示
            if (研究モード.Checked == true)
            {
                showHint();
            }
            showBoard();
            #endregion
        }

        /// <summary>
        /// Replays the rest of undoKifu from the current move, with any computer side cleared.
        /// Moves illegal for turn go to the other side, as in the other replays. Only one pass
        /// check runs, after the last move.
        /// </summary>
        public void redoEnd()
        {
            edaxWhite.Checked = false;
            edaxBlack.Checked = false;
            edaxNo.Checked = true;
            com_turn = EdaxConst.TURN_NON;

            // Starts at the current move count. With kifu "54" and a four-move undoKifu, it
            // replays the pairs at indexes 1 to 3.
            for (int i = kifu.Length / 2; i < undoKifu.Length / 2; i++)
            {
                String putPoint = undoKifu.Substring(i * 2, 2);

                Boolean flg = board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn);
                kifu += putPoint;
                if (flg)
                {
                    turn *= -1;
                }
                else { turn = turn * -1; board.putStone((Convert.ToInt32(putPoint.Substring(1, 1))), (Convert.ToInt32(putPoint.Substring(0, 1))), turn); turn = turn * -1; }

            }
            if (board.CheckPass(turn)) { turn = turn * -1; }
            if (研究モード.Checked == true)
            {
                showHint();
            }

            showBoard();
        }

        private void redoendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            redoEnd();
        }


        #endregion

        /// <summary>
        /// Selecting analysis row n (0-based) replays n + 1 moves of the analysed line and shows
        /// the stored result for move n + 2. Row 0 gives the position after move 1 and the analysis
        /// of move 2.
        /// </summary>
        private void listDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listDetail.FocusedItem != null)
            {
                edaxWhite.Checked = false;
                edaxBlack.Checked = false;
                edaxNo.Checked = true;
                bookPlay.Checked = false;
                com_turn = EdaxConst.TURN_NON;

                int index = listDetail.FocusedItem.Index + 1;
                // undoKifu becomes the analysed line, so redo and redoEnd continue along it
                // afterwards.
                undoKifu = analyzeKifu;
                kifuNumGo(index);
                if (研究モード.Checked == true)
                {
                    showAnalyzeHint(index + 1);
                }
            }
        }

        /// <summary>
        /// moveNum is a 1-based move number. iAnalyze is ordered last move first, so move n is at
        /// index Count - n. With 30 analysed moves, move 1 is at index 29. Move numbers past the
        /// analysed length are ignored.
        /// </summary>
        private void showAnalyzeHint(int moveNum)
        {
            if (moveNum > iAnalyze.Count) { return; }

            // The played move's square gets its stored value.
            Int32 iSquare = Util.ConvertKifuToInt(iAnalyze[iAnalyze.Count - moveNum].kifu);
            scores[iSquare].Text = iAnalyze[iAnalyze.Count - moveNum].value;
            scores[iSquare].Refresh();

            // Book entries are coloured sky blue and tagged "(book)". Otherwise the depth label
            // shows the current level and the colour follows the sign: "3" and "0" are lime, "-4"
            // is orange.
            if (iAnalyze[iAnalyze.Count - moveNum].detail != null &&
                iAnalyze[iAnalyze.Count - moveNum].detail.Equals(EdaxConst.MSGBOOK))
            {
                depths[iSquare].Invoke(new MethodInvoker(() =>
                {
                    scores[iSquare].ForeColor = Color.SkyBlue;
                    depths[iSquare].ForeColor = Color.SkyBlue;
                    depths[iSquare].Text = "(book)";
                    depths[iSquare].Refresh();
                }));
            }
            else
            {
                depths[iSquare].Invoke(new MethodInvoker(() =>
                {
                    depths[iSquare].Text = "(" + level + ")";
                    depths[iSquare].Refresh();
                }));
                // value must be an integer string here, or Convert.ToInt32 throws.
                if (Convert.ToInt32(iAnalyze[iAnalyze.Count - moveNum].value) >= 0)
                {
                    scores[iSquare].ForeColor = Color.Lime;
                    depths[iSquare].ForeColor = Color.Lime;
                }
                else
                {
                    scores[iSquare].ForeColor = Color.Orange;
                    depths[iSquare].ForeColor = Color.Orange;
                }
            }
            // The best move is written only when a best value was stored. If it is the same square
            // as the played move, these writes replace the ones above.
            if (iAnalyze[iAnalyze.Count - moveNum].bestValue != null
                && !iAnalyze[iAnalyze.Count - moveNum].bestValue.Equals(""))
            {
                iSquare = Util.ConvertKifuToInt(iAnalyze[iAnalyze.Count - moveNum].bestKifu);
                scores[iSquare].Text = iAnalyze[iAnalyze.Count - moveNum].bestValue;
                scores[iSquare].Refresh();

                if (iAnalyze[iAnalyze.Count - moveNum].detail == null ||
                    !iAnalyze[iAnalyze.Count - moveNum].detail.Equals(EdaxConst.MSGBOOK))
                {
                    depths[iSquare].Invoke(new MethodInvoker(() =>
                    {
                        depths[iSquare].Text = "(" + level + ")";
                        depths[iSquare].Refresh();
                    }));
                    if (Convert.ToInt32(iAnalyze[iAnalyze.Count - moveNum].bestValue) >= 0)
                    {
                        scores[iSquare].ForeColor = Color.Lime;
                        depths[iSquare].ForeColor = Color.Lime;
                    }
                    else
                    {
                        scores[iSquare].ForeColor = Color.Orange;
                        depths[iSquare].ForeColor = Color.Orange;
                    }

                }
                else
                {
                    depths[iSquare].Invoke(new MethodInvoker(() =>
                    {
                        scores[iSquare].ForeColor = Color.SkyBlue;
                        depths[iSquare].ForeColor = Color.SkyBlue;
                        depths[iSquare].Text = "(book)";
                        depths[iSquare].Refresh();
                    }));
                }


            }
        }

        private void 盤面を出力１ラインToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the 66-character position built by get1LineString.
            Clipboard.SetDataObject(get1LineString());
        }

        private void henka_Click(object sender, EventArgs e)
        {
            // Same radio pattern, for randomness. These items have no CheckOnClick, so the handler
            // sets Checked itself. randness1 to randness7 send 0, 2, 4 and so on up to 12, and
            // save the same value.
            randness1.Checked = false;
            randness2.Checked = false;
            randness3.Checked = false;
            randness4.Checked = false;
            randness5.Checked = false;
            randness6.Checked = false;
            randness7.Checked = false;

            ((ToolStripMenuItem)sender).Checked = true;

            if (randness1.Checked)
            {
                sRandNess = "0";
                edaxProcess.setRandomness("0", p);
            }
            else if (randness2.Checked)
            {
                sRandNess = "2";
                edaxProcess.setRandomness("2", p);
            }
            else if (randness3.Checked)
            {
                sRandNess = "4";
                edaxProcess.setRandomness("4", p);
            }
            else if (randness4.Checked)
            {
                sRandNess = "6";
                edaxProcess.setRandomness("6", p);
            }
            else if (randness5.Checked)
            {
                sRandNess = "8";
                edaxProcess.setRandomness("8", p);
            }
            else if (randness6.Checked)
            {
                sRandNess = "10";
                edaxProcess.setRandomness("10", p);
            }
            else if (randness7.Checked)
            {
                sRandNess = "12";
                edaxProcess.setRandomness("12", p);
            }


            Settei.setRandNess(sRandNess);
        }

        //2007/11/27 : 序盤を変化
        private void 序盤練習ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // pracKifu captures the current line before the dialog created at load is shown again.
            pracKifu = kifu;
            jyosekiDlg.Show();
        }

        private void edaxGUI_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves "height,width", the order edaxGUI_Load reads back. Negative coordinates, as a
            // window partly past the left or top screen edge has, are saved as 0.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.Size.Height);
            sb.Append(",");
            sb.Append(this.Size.Width);
            Settei.setSize(sb.ToString());

            sb = new StringBuilder();
            if (this.Location.X <= 0)
            {
                sb.Append("0");
            }
            else
            {
                sb.Append(this.Location.X);
            }
            sb.Append(",");
            if (this.Location.Y <= 0)
            {
                sb.Append("0");
            }
            else
            {
                sb.Append(this.Location.Y);
            }

            Settei.setLocation(sb.ToString());
        }

        private void setBoard_Click(object sender, EventArgs e)
        {
            // A new Setboard window is opened on each click and given this form.
            Setboard frm = new Setboard(this);
            frm.Show();
        }

        private void 棋譜を入力数字形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One InputKifuNum window is created and later only made visible again.
            if (inputKifuGmn == null)
            {
                inputKifuGmn = new InputKifuNum(this);
                inputKifuGmn.Show();
            }
            else
            {
                inputKifuGmn.Visible = true;
            }

        }

        private void edaxGUI_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape stops the engine. Ctrl+N starts a new game only while the File menu is
            // enabled, that is, not while the engine holds the commands.
            if (e.KeyCode == Keys.Escape)
            {
                stopThinking();
            }
            // Pressing Ctrl by itself arrives as KeyCode ControlKey with Control set.
            if (e.KeyCode == Keys.ControlKey &&
                 e.Control == true)
            {
                btnGo.Focus();
            }
            if (e.KeyCode == Keys.N &&
                 e.Control == true && ファイルToolStripMenuItem.Enabled)
            {
                新規対局ToolStripMenuItem_Click(sender, e);
            }
            if (e.KeyCode == Keys.P &&
                 e.Control == true)
            {

                //2018.1.8 画面のキャブチャを画像に合わせる
                Rectangle area = new Rectangle(
                        this.PointToScreen(picBoard.Location).X,
                        this.PointToScreen(picBoard.Location).Y,
                        this.PointToScreen(picBoard.Location).X + picBoard.Size.Width,
                        this.PointToScreen(picBoard.Location).Y + picBoard.Size.Height);
                //現在の画面のスクリーンショットを取得
                Bitmap cap = new Bitmap(picBoard.Size.Width, picBoard.Size.Height);

                // Same capture as SS_Click, but to the clipboard only, without the save dialog.
                using (Graphics g = Graphics.FromImage(cap))
                {
                    g.CopyFromScreen(area.X, area.Y, 0, 0, area.Size, CopyPixelOperation.SourceCopy);
                }
                Clipboard.SetDataObject(cap, false);
            }
            if (e.KeyCode == Keys.C &&
                 e.Control == true)
            {
                Clipboard.SetDataObject(Util.ConvertKifuToCharAll(kifu));
            }
            // R, U, S, E and H act without modifiers because KeyPreview sends every key to the
            // form first. Like their buttons, the moving keys do nothing while the engine plays.
            if ((e.KeyCode == Keys.R ||
                 e.KeyCode == Keys.Right) && redo.Enabled)
            {
                redo_Click(sender, e);
            }
            if ((e.KeyCode == Keys.U ||
                 e.KeyCode == Keys.Left) && undo.Enabled)
            {
                undo_Click(sender, e);
            }
            // These letter checks ignore modifiers, so Ctrl+S also goes back to the start.
            if (e.KeyCode == Keys.S && undofirstToolStripMenuItem.Enabled)
            {
                undofirstToolStripMenuItem_Click(sender, e);
            }
            if (e.KeyCode == Keys.E && redoendToolStripMenuItem.Enabled)
            {
                redoendToolStripMenuItem_Click(sender, e);
            }
            if (e.KeyCode == Keys.V &&
                 e.Control == true)
            {
                棋譜入力ToolStripMenuItem_Click(sender, e);
            }
            // H always switches to research mode and requests hints.
            if (e.KeyCode == Keys.H)
            {
                解析ToolStripMenuItem_Click(sender, e);
            }

        }

        /// <summary>
        /// Lets only digits and backspace through, by marking any other character as handled.
        /// Pasted text does not pass through KeyPress, so btnGo_Click checks the text again.
        /// </summary>
        private void txtKifuNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            //キーが押されたときに入力を数字に制限する
            if (('0' > e.KeyChar || e.KeyChar > '9'))
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Rewrites the line for the next first move in the cycle D3, F5, E6, C4, D3, and replays
        /// it. When the current line is contained in redoKifu, the whole saved line is transformed,
        /// so moves that were undone come along.
        /// </summary>
        private void 対称変換MenuItem_Click(object sender, EventArgs e)
        {
            String kifuStart = "";
            String strKifu = "";
            String strKifu2 = "";


            //2009.12.17 現棋譜が１段目でそこまでの棋譜の場合は再度の棋譜を解析する
            if (redoKifu.Length != 0 && redoKifu.IndexOf(kifu) != -1)
            {
                strKifu2 = redoKifu.ToUpper();
            }
            else
            {
                strKifu2 = kifu.ToUpper();
            }
            strKifu2 = Util.ConvertKifuToCharAll(strKifu2);

            // An empty line has no first move to transform from.
            if (kifu.Length == 0) { return; }


            if (kifu.Length != 0)
            {
                kifuStart = kifu.Substring(0, 2);
                kifuStart = Util.ConvertKifuToCharAll(kifuStart);
                strKifu = Util.convertKifuKaiten(strKifu2, kifuStart, false);
            }

            // Each first move maps to the next one in the cycle.
            if (kifuStart == "D3")
            {
                strKifu2 = Util.convertKifuKaiten(strKifu, "F5", false);
            }
            else if (kifuStart == "F5")
            {
                strKifu2 = Util.convertKifuKaiten(strKifu, "E6", false);

            }
            else if (kifuStart == "E6")
            {
                strKifu2 = Util.convertKifuKaiten(strKifu, "C4", false);

            }
            else if (kifuStart == "C4")
            {
                strKifu2 = Util.convertKifuKaiten(strKifu, "D3", false);
            }

            // Converted back to digit pairs; the redo and undo limits become the whole transformed
            // line.
            strKifu2 = Util.ConvertKifuToIntAll(strKifu2);
            kifu = strKifu2.Substring(0, kifu.Length);
            redoKifu = strKifu2;
            undoKifu = strKifu2;
            listDetail.Items.Clear();
            // newGame clears kifu and the board, so redoEnd then replays the whole transformed
            // line and the board ends at its last move.
            newGame();
            redoEnd();
        }

        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private delegate void callBackAnalyze();
        private delegate void callBackHint();
    }

}
