using System;
using System.Windows.Forms;

namespace edaxGUI
{
    ///<summary>
    /// データベース画面: one row per game of the loaded file. A double click loads the game into
    /// the main window; 絞り込み keeps only the games that begin with the main window's record.
    /// </summary>
    public class Database : Form
    {
        // 棋譜情報 (edaxGUI's list itself, so narrowing it narrows the shared list)
        private KifuInfo kifuInfo;

        // edaxGUIクラス
        private edaxGUI gui;

        private ListView listGames;
        private ColumnHeader colBlack;
        private ColumnHeader colWhite;
        private ColumnHeader colResult;
        private ColumnHeader colTime;
        private ColumnHeader colKifu;
        private Button btnNarrow;

        public Database(ref KifuInfo kifuInfo, edaxGUI gui)
        {
            InitializeComponent();
            this.kifuInfo = kifuInfo;
            this.gui = gui;
            showList();
        }

        private void InitializeComponent()
        {
            this.listGames = new System.Windows.Forms.ListView();
            this.colBlack = new System.Windows.Forms.ColumnHeader();
            this.colWhite = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colKifu = new System.Windows.Forms.ColumnHeader();
            this.btnNarrow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listGames
            // 
            this.listGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBlack,
            this.colWhite,
            this.colResult,
            this.colTime,
            this.colKifu});
            this.listGames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGames.FullRowSelect = true;
            this.listGames.GridLines = true;
            this.listGames.HideSelection = false;
            this.listGames.MultiSelect = false;
            this.listGames.Name = "listGames";
            this.listGames.TabIndex = 0;
            this.listGames.UseCompatibleStateImageBehavior = false;
            this.listGames.View = System.Windows.Forms.View.Details;
            this.listGames.DoubleClick += new System.EventHandler(this.listGames_DoubleClick);
            // 
            // colBlack
            // 
            this.colBlack.Text = "黒";
            this.colBlack.Width = 100;
            // 
            // colWhite
            // 
            this.colWhite.Text = "白";
            this.colWhite.Width = 100;
            // 
            // colResult
            // 
            this.colResult.Text = "結果";
            this.colResult.Width = 60;
            // 
            // colTime
            // 
            this.colTime.Text = "日時";
            this.colTime.Width = 140;
            // 
            // colKifu
            // 
            this.colKifu.Text = "棋譜";
            this.colKifu.Width = 400;
            // 
            // btnNarrow
            // 
            this.btnNarrow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnNarrow.Name = "btnNarrow";
            this.btnNarrow.Size = new System.Drawing.Size(820, 30);
            this.btnNarrow.TabIndex = 1;
            this.btnNarrow.Text = "現在の棋譜で絞り込み";
            this.btnNarrow.UseVisualStyleBackColor = true;
            this.btnNarrow.Click += new System.EventHandler(this.btnNarrow_Click);
            // 
            // Database
            // 
            this.ClientSize = new System.Drawing.Size(820, 400);
            this.Controls.Add(this.listGames);
            this.Controls.Add(this.btnNarrow);
            this.Name = "Database";
            this.Text = "データベース";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the list from kifuInfo. データベース設定 before any file is read passes no list,
        /// and the window then stays empty.
        /// </summary>
        private void showList()
        {
            listGames.Items.Clear();
            if (kifuInfo == null) { return; }
            for (int i = 0; i < kifuInfo.kifuList.Count; i++)
            {
                ListViewItem item = new ListViewItem(kifuInfo.playerBlackList[i]);
                item.SubItems.Add(kifuInfo.playerWhiteList[i]);
                item.SubItems.Add(kifuInfo.results[i]);
                item.SubItems.Add(kifuInfo.gameTime[i]);
                item.SubItems.Add(kifuInfo.kifuList[i]);
                listGames.Items.Add(item);
            }
        }

        /// <summary>
        /// Loads the chosen game into the main window as 棋譜入力 does: the engine and the board go
        /// back to the start and the whole game is replayed, so undo steps back through it.
        /// </summary>
        private void listGames_DoubleClick(object sender, EventArgs e)
        {
            if (listGames.SelectedItems.Count == 0) { return; }
            string moves = kifuInfo.kifuList[listGames.SelectedItems[0].Index];

            edaxProcess.newBoard(gui.p);
            gui.boardCopy.reset();
            gui.undoKifu = Util.ConvertKifuToIntAll(moves);
            gui.newGame();
            gui.redoEnd();
        }

        /// <summary>
        /// Removes from kifuInfo itself every game that does not begin with the main window's
        /// record; データベース設定 restores the full list from the master copy.
        /// </summary>
        private void btnNarrow_Click(object sender, EventArgs e)
        {
            if (kifuInfo == null) { return; }
            string kifu = Util.ConvertKifuToCharAll(gui.kifu);
            for (int i = kifuInfo.kifuList.Count - 1; i >= 0; i--)
            {
                if (!kifuInfo.kifuList[i].StartsWith(kifu, StringComparison.Ordinal))
                {
                    kifuInfo.kifuList.RemoveAt(i);
                    kifuInfo.playerBlackList.RemoveAt(i);
                    kifuInfo.playerWhiteList.RemoveAt(i);
                    kifuInfo.gameTime.RemoveAt(i);
                    kifuInfo.results.RemoveAt(i);
                }
            }
            showList();
        }
    }
}
