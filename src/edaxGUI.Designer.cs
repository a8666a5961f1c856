namespace edaxGUI
{
    partial class edaxGUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(edaxGUI));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規対局ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.棋譜入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.棋譜を入力数字形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.棋譜を出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データベースを読み込むPGNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データベースを読み込むToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.盤面を出力１ラインToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.対局ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.研究モード = new System.Windows.Forms.ToolStripMenuItem();
            this.bookOn = new System.Windows.Forms.ToolStripMenuItem();
            this.後から解析 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.機能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edaxNo = new System.Windows.Forms.ToolStripMenuItem();
            this.edaxWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.edaxBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.level_Core = new System.Windows.Forms.ToolStripMenuItem();
            this.level1 = new System.Windows.Forms.ToolStripMenuItem();
            this.level2 = new System.Windows.Forms.ToolStripMenuItem();
            this.level3 = new System.Windows.Forms.ToolStripMenuItem();
            this.level4 = new System.Windows.Forms.ToolStripMenuItem();
            this.level6 = new System.Windows.Forms.ToolStripMenuItem();
            this.level8 = new System.Windows.Forms.ToolStripMenuItem();
            this.level12 = new System.Windows.Forms.ToolStripMenuItem();
            this.level16 = new System.Windows.Forms.ToolStripMenuItem();
            this.level18 = new System.Windows.Forms.ToolStripMenuItem();
            this.level20 = new System.Windows.Forms.ToolStripMenuItem();
            this.level22 = new System.Windows.Forms.ToolStripMenuItem();
            this.level24 = new System.Windows.Forms.ToolStripMenuItem();
            this.level26 = new System.Windows.Forms.ToolStripMenuItem();
            this.level28 = new System.Windows.Forms.ToolStripMenuItem();
            this.level30 = new System.Windows.Forms.ToolStripMenuItem();
            this.level32 = new System.Windows.Forms.ToolStripMenuItem();
            this.level34 = new System.Windows.Forms.ToolStripMenuItem();
            this.level35 = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.core = new System.Windows.Forms.ToolStripMenuItem();
            this.core1 = new System.Windows.Forms.ToolStripMenuItem();
            this.core2 = new System.Windows.Forms.ToolStripMenuItem();
            this.core3 = new System.Windows.Forms.ToolStripMenuItem();
            this.core4 = new System.Windows.Forms.ToolStripMenuItem();
            this.core5 = new System.Windows.Forms.ToolStripMenuItem();
            this.core6 = new System.Windows.Forms.ToolStripMenuItem();
            this.core7 = new System.Windows.Forms.ToolStripMenuItem();
            this.core8 = new System.Windows.Forms.ToolStripMenuItem();
            this.core9 = new System.Windows.Forms.ToolStripMenuItem();
            this.core10 = new System.Windows.Forms.ToolStripMenuItem();
            this.core11 = new System.Windows.Forms.ToolStripMenuItem();
            this.core12 = new System.Windows.Forms.ToolStripMenuItem();
            this.評価値表示数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hint1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint3 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint4 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint5 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint6 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint7 = new System.Windows.Forms.ToolStripMenuItem();
            this.hint8 = new System.Windows.Forms.ToolStripMenuItem();
            this.hintAll = new System.Windows.Forms.ToolStripMenuItem();
            this.データベース設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.変化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randness1 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness2 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness3 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness4 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness5 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness6 = new System.Windows.Forms.ToolStripMenuItem();
            this.randness7 = new System.Windows.Forms.ToolStripMenuItem();
            this.setBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.学習ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookStore = new System.Windows.Forms.ToolStripMenuItem();
            this.bookNew = new System.Windows.Forms.ToolStripMenuItem();
            this.bookfix = new System.Windows.Forms.ToolStripMenuItem();
            this.bookDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.depth15 = new System.Windows.Forms.ToolStripMenuItem();
            this.depth20 = new System.Windows.Forms.ToolStripMenuItem();
            this.depth25 = new System.Windows.Forms.ToolStripMenuItem();
            this.depth30 = new System.Windows.Forms.ToolStripMenuItem();
            this.depth35 = new System.Windows.Forms.ToolStripMenuItem();
            this.depth40 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel20 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel22 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel24 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel26 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel28 = new System.Windows.Forms.ToolStripMenuItem();
            this.bookLevel30 = new System.Windows.Forms.ToolStripMenuItem();
            this.undo = new System.Windows.Forms.ToolStripMenuItem();
            this.解析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redo = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undofirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.棋譜コンバーター起動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.対称変換MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反転ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SS = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edaxGUIについてToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblEdaxStatus = new System.Windows.Forms.Label();
            this.lblTurn = new System.Windows.Forms.Label();
            this.listDetail = new System.Windows.Forms.ListView();
            this.Number = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.position = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.value = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.bestPosition = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.bestValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.detail = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.color = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listBookInfo = new System.Windows.Forms.ListView();
            this.solve = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.unSolve = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.win = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.loss = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.draw = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.bookLevel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblBlack = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            this.lblBlackNum = new System.Windows.Forms.Label();
            this.lblWhiteNum = new System.Windows.Forms.Label();
            this.toolTipGameInfo = new System.Windows.Forms.ToolTip(this.components);
            this.lblDBname = new System.Windows.Forms.Label();
            this.lblKaiten = new System.Windows.Forms.Label();
            this.lblOtherMessage = new System.Windows.Forms.Label();
            this.picBoard = new System.Windows.Forms.PictureBox();
            this.lblKifuNum = new System.Windows.Forms.Label();
            this.txtKifuNum = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.lblScore = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.対局ToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.学習ToolStripMenuItem,
            this.undo,
            this.解析ToolStripMenuItem,
            this.redo,
            this.stopToolStripMenuItem1,
            this.undofirstToolStripMenuItem,
            this.redoendToolStripMenuItem,
            this.棋譜コンバーター起動ToolStripMenuItem,
            this.対称変換MenuItem,
            this.反転ToolStripMenuItem,
            this.SS,
            this.ヘルプToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規対局ToolStripMenuItem,
            this.棋譜入力ToolStripMenuItem,
            this.棋譜を入力数字形式ToolStripMenuItem,
            this.棋譜を出力ToolStripMenuItem,
            this.データベースを読み込むPGNToolStripMenuItem,
            this.データベースを読み込むToolStripMenuItem,
            this.盤面を出力１ラインToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            resources.ApplyResources(this.ファイルToolStripMenuItem, "ファイルToolStripMenuItem");
            // 
            // 新規対局ToolStripMenuItem
            // 
            this.新規対局ToolStripMenuItem.Name = "新規対局ToolStripMenuItem";
            resources.ApplyResources(this.新規対局ToolStripMenuItem, "新規対局ToolStripMenuItem");
            this.新規対局ToolStripMenuItem.Click += new System.EventHandler(this.新規対局ToolStripMenuItem_Click);
            // 
            // 棋譜入力ToolStripMenuItem
            // 
            this.棋譜入力ToolStripMenuItem.Name = "棋譜入力ToolStripMenuItem";
            resources.ApplyResources(this.棋譜入力ToolStripMenuItem, "棋譜入力ToolStripMenuItem");
            this.棋譜入力ToolStripMenuItem.Click += new System.EventHandler(this.棋譜入力ToolStripMenuItem_Click);
            // 
            // 棋譜を入力数字形式ToolStripMenuItem
            // 
            this.棋譜を入力数字形式ToolStripMenuItem.Name = "棋譜を入力数字形式ToolStripMenuItem";
            resources.ApplyResources(this.棋譜を入力数字形式ToolStripMenuItem, "棋譜を入力数字形式ToolStripMenuItem");
            this.棋譜を入力数字形式ToolStripMenuItem.Click += new System.EventHandler(this.棋譜を入力数字形式ToolStripMenuItem_Click);
            // 
            // 棋譜を出力ToolStripMenuItem
            // 
            this.棋譜を出力ToolStripMenuItem.Name = "棋譜を出力ToolStripMenuItem";
            resources.ApplyResources(this.棋譜を出力ToolStripMenuItem, "棋譜を出力ToolStripMenuItem");
            this.棋譜を出力ToolStripMenuItem.Click += new System.EventHandler(this.棋譜を出力ToolStripMenuItem_Click);
            // 
            // データベースを読み込むPGNToolStripMenuItem
            // 
            this.データベースを読み込むPGNToolStripMenuItem.Name = "データベースを読み込むPGNToolStripMenuItem";
            resources.ApplyResources(this.データベースを読み込むPGNToolStripMenuItem, "データベースを読み込むPGNToolStripMenuItem");
            this.データベースを読み込むPGNToolStripMenuItem.Click += new System.EventHandler(this.データベースを読み込むPGNToolStripMenuItem_Click);
            // 
            // データベースを読み込むToolStripMenuItem
            // 
            this.データベースを読み込むToolStripMenuItem.Name = "データベースを読み込むToolStripMenuItem";
            resources.ApplyResources(this.データベースを読み込むToolStripMenuItem, "データベースを読み込むToolStripMenuItem");
            this.データベースを読み込むToolStripMenuItem.Click += new System.EventHandler(this.データベースを読み込むToolStripMenuItem_Click);
            // 
            // 盤面を出力１ラインToolStripMenuItem
            // 
            this.盤面を出力１ラインToolStripMenuItem.Name = "盤面を出力１ラインToolStripMenuItem";
            resources.ApplyResources(this.盤面を出力１ラインToolStripMenuItem, "盤面を出力１ラインToolStripMenuItem");
            this.盤面を出力１ラインToolStripMenuItem.Click += new System.EventHandler(this.盤面を出力１ラインToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            resources.ApplyResources(this.終了ToolStripMenuItem, "終了ToolStripMenuItem");
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 対局ToolStripMenuItem
            // 
            this.対局ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.研究モード,
            this.bookOn,
            this.後から解析,
            this.bookPlay});
            this.対局ToolStripMenuItem.Name = "対局ToolStripMenuItem";
            resources.ApplyResources(this.対局ToolStripMenuItem, "対局ToolStripMenuItem");
            // 
            // 研究モード
            // 
            this.研究モード.Checked = true;
            this.研究モード.CheckOnClick = true;
            this.研究モード.CheckState = System.Windows.Forms.CheckState.Checked;
            this.研究モード.Name = "研究モード";
            resources.ApplyResources(this.研究モード, "研究モード");
            this.研究モード.Click += new System.EventHandler(this.研究モード_Click);
            // 
            // bookOn
            // 
            this.bookOn.Checked = true;
            this.bookOn.CheckOnClick = true;
            this.bookOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bookOn.Name = "bookOn";
            resources.ApplyResources(this.bookOn, "bookOn");
            this.bookOn.Click += new System.EventHandler(this.bookON_Click);
            // 
            // 後から解析
            // 
            this.後から解析.Name = "後から解析";
            resources.ApplyResources(this.後から解析, "後から解析");
            this.後から解析.Click += new System.EventHandler(this.後ろから解析_Click);
            // 
            // bookPlay
            // 
            this.bookPlay.Name = "bookPlay";
            resources.ApplyResources(this.bookPlay, "bookPlay");
            this.bookPlay.Click += new System.EventHandler(this.序盤練習ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.機能ToolStripMenuItem,
            this.level_Core,
            this.core,
            this.評価値表示数ToolStripMenuItem,
            this.データベース設定ToolStripMenuItem,
            this.変化ToolStripMenuItem,
            this.setBoard});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            resources.ApplyResources(this.設定ToolStripMenuItem, "設定ToolStripMenuItem");
            // 
            // 機能ToolStripMenuItem
            // 
            this.機能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edaxNo,
            this.edaxWhite,
            this.edaxBlack});
            this.機能ToolStripMenuItem.Name = "機能ToolStripMenuItem";
            resources.ApplyResources(this.機能ToolStripMenuItem, "機能ToolStripMenuItem");
            // 
            // edaxNo
            // 
            this.edaxNo.Checked = true;
            this.edaxNo.CheckOnClick = true;
            this.edaxNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.edaxNo.Name = "edaxNo";
            resources.ApplyResources(this.edaxNo, "edaxNo");
            this.edaxNo.Click += new System.EventHandler(this.edaxNo_Click);
            // 
            // edaxWhite
            // 
            this.edaxWhite.CheckOnClick = true;
            this.edaxWhite.Name = "edaxWhite";
            resources.ApplyResources(this.edaxWhite, "edaxWhite");
            this.edaxWhite.Click += new System.EventHandler(this.edaxWhite_Click);
            // 
            // edaxBlack
            // 
            this.edaxBlack.CheckOnClick = true;
            this.edaxBlack.Name = "edaxBlack";
            resources.ApplyResources(this.edaxBlack, "edaxBlack");
            this.edaxBlack.Click += new System.EventHandler(this.edaxBlack_Click);
            // 
            // level_Core
            // 
            this.level_Core.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.level1,
            this.level2,
            this.level3,
            this.level4,
            this.level6,
            this.level8,
            this.level12,
            this.level16,
            this.level18,
            this.level20,
            this.level22,
            this.level24,
            this.level26,
            this.level28,
            this.level30,
            this.level32,
            this.level34,
            this.level35,
            this.CustomLevel});
            this.level_Core.Name = "level_Core";
            resources.ApplyResources(this.level_Core, "level_Core");
            // 
            // level1
            // 
            this.level1.CheckOnClick = true;
            this.level1.Name = "level1";
            resources.ApplyResources(this.level1, "level1");
            this.level1.Click += new System.EventHandler(this.level_Click);
            // 
            // level2
            // 
            this.level2.CheckOnClick = true;
            this.level2.Name = "level2";
            resources.ApplyResources(this.level2, "level2");
            this.level2.Click += new System.EventHandler(this.level_Click);
            // 
            // level3
            // 
            this.level3.CheckOnClick = true;
            this.level3.Name = "level3";
            resources.ApplyResources(this.level3, "level3");
            this.level3.Click += new System.EventHandler(this.level_Click);
            // 
            // level4
            // 
            this.level4.CheckOnClick = true;
            this.level4.Name = "level4";
            resources.ApplyResources(this.level4, "level4");
            this.level4.Click += new System.EventHandler(this.level_Click);
            // 
            // level6
            // 
            this.level6.CheckOnClick = true;
            this.level6.Name = "level6";
            resources.ApplyResources(this.level6, "level6");
            this.level6.Click += new System.EventHandler(this.level_Click);
            // 
            // level8
            // 
            this.level8.CheckOnClick = true;
            this.level8.Name = "level8";
            resources.ApplyResources(this.level8, "level8");
            this.level8.Click += new System.EventHandler(this.level_Click);
            // 
            // level12
            // 
            this.level12.CheckOnClick = true;
            this.level12.Name = "level12";
            resources.ApplyResources(this.level12, "level12");
            this.level12.Click += new System.EventHandler(this.level_Click);
            // 
            // level16
            // 
            this.level16.CheckOnClick = true;
            this.level16.Name = "level16";
            resources.ApplyResources(this.level16, "level16");
            this.level16.Click += new System.EventHandler(this.level_Click);
            // 
            // level18
            // 
            this.level18.Name = "level18";
            resources.ApplyResources(this.level18, "level18");
            this.level18.Click += new System.EventHandler(this.level_Click);
            // 
            // level20
            // 
            this.level20.CheckOnClick = true;
            this.level20.Name = "level20";
            resources.ApplyResources(this.level20, "level20");
            this.level20.Click += new System.EventHandler(this.level_Click);
            // 
            // level22
            // 
            this.level22.CheckOnClick = true;
            this.level22.Name = "level22";
            resources.ApplyResources(this.level22, "level22");
            this.level22.Click += new System.EventHandler(this.level_Click);
            // 
            // level24
            // 
            this.level24.CheckOnClick = true;
            this.level24.Name = "level24";
            resources.ApplyResources(this.level24, "level24");
            this.level24.Click += new System.EventHandler(this.level_Click);
            // 
            // level26
            // 
            this.level26.Name = "level26";
            resources.ApplyResources(this.level26, "level26");
            this.level26.Click += new System.EventHandler(this.level_Click);
            // 
            // level28
            // 
            this.level28.Name = "level28";
            resources.ApplyResources(this.level28, "level28");
            this.level28.Click += new System.EventHandler(this.level_Click);
            // 
            // level30
            // 
            this.level30.CheckOnClick = true;
            this.level30.Name = "level30";
            resources.ApplyResources(this.level30, "level30");
            this.level30.Click += new System.EventHandler(this.level_Click);
            // 
            // level32
            // 
            this.level32.Name = "level32";
            resources.ApplyResources(this.level32, "level32");
            this.level32.Click += new System.EventHandler(this.level_Click);
            // 
            // level34
            // 
            this.level34.Name = "level34";
            resources.ApplyResources(this.level34, "level34");
            this.level34.Click += new System.EventHandler(this.level_Click);
            // 
            // level35
            // 
            this.level35.Name = "level35";
            resources.ApplyResources(this.level35, "level35");
            this.level35.Click += new System.EventHandler(this.level_Click);
            // 
            // CustomLevel
            // 
            this.CustomLevel.Name = "CustomLevel";
            resources.ApplyResources(this.CustomLevel, "CustomLevel");
            this.CustomLevel.Click += new System.EventHandler(this.level_Click);
            // 
            // core
            // 
            this.core.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.core1,
            this.core2,
            this.core3,
            this.core4,
            this.core5,
            this.core6,
            this.core7,
            this.core8,
            this.core9,
            this.core10,
            this.core11,
            this.core12});
            this.core.Name = "core";
            resources.ApplyResources(this.core, "core");
            // 
            // core1
            // 
            this.core1.CheckOnClick = true;
            this.core1.Name = "core1";
            resources.ApplyResources(this.core1, "core1");
            this.core1.Click += new System.EventHandler(this.core_Click);
            // 
            // core2
            // 
            this.core2.CheckOnClick = true;
            this.core2.Name = "core2";
            resources.ApplyResources(this.core2, "core2");
            this.core2.Click += new System.EventHandler(this.core_Click);
            // 
            // core3
            // 
            this.core3.CheckOnClick = true;
            this.core3.Name = "core3";
            resources.ApplyResources(this.core3, "core3");
            this.core3.Click += new System.EventHandler(this.core_Click);
            // 
            // core4
            // 
            this.core4.CheckOnClick = true;
            this.core4.Name = "core4";
            resources.ApplyResources(this.core4, "core4");
            this.core4.Click += new System.EventHandler(this.core_Click);
            // 
            // core5
            // 
            this.core5.CheckOnClick = true;
            this.core5.Name = "core5";
            resources.ApplyResources(this.core5, "core5");
            this.core5.Click += new System.EventHandler(this.core_Click);
            // 
            // core6
            // 
            this.core6.CheckOnClick = true;
            this.core6.Name = "core6";
            resources.ApplyResources(this.core6, "core6");
            this.core6.Click += new System.EventHandler(this.core_Click);
            // 
            // core7
            // 
            this.core7.CheckOnClick = true;
            this.core7.Name = "core7";
            resources.ApplyResources(this.core7, "core7");
            this.core7.Click += new System.EventHandler(this.core_Click);
            // 
            // core8
            // 
            this.core8.CheckOnClick = true;
            this.core8.Name = "core8";
            resources.ApplyResources(this.core8, "core8");
            this.core8.Click += new System.EventHandler(this.core_Click);
            // 
            // core9
            // 
            this.core9.Name = "core9";
            resources.ApplyResources(this.core9, "core9");
            this.core9.Click += new System.EventHandler(this.core_Click);
            // 
            // core10
            // 
            this.core10.Name = "core10";
            resources.ApplyResources(this.core10, "core10");
            this.core10.Click += new System.EventHandler(this.core_Click);
            // 
            // core11
            // 
            this.core11.Name = "core11";
            resources.ApplyResources(this.core11, "core11");
            this.core11.Click += new System.EventHandler(this.core_Click);
            // 
            // core12
            // 
            this.core12.Name = "core12";
            resources.ApplyResources(this.core12, "core12");
            this.core12.Click += new System.EventHandler(this.core_Click);
            // 
            // 評価値表示数ToolStripMenuItem
            // 
            this.評価値表示数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hint1,
            this.hint2,
            this.hint3,
            this.hint4,
            this.hint5,
            this.hint6,
            this.hint7,
            this.hint8,
            this.hintAll});
            this.評価値表示数ToolStripMenuItem.Name = "評価値表示数ToolStripMenuItem";
            resources.ApplyResources(this.評価値表示数ToolStripMenuItem, "評価値表示数ToolStripMenuItem");
            // 
            // hint1
            // 
            this.hint1.CheckOnClick = true;
            this.hint1.Name = "hint1";
            resources.ApplyResources(this.hint1, "hint1");
            this.hint1.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint2
            // 
            this.hint2.CheckOnClick = true;
            this.hint2.Name = "hint2";
            resources.ApplyResources(this.hint2, "hint2");
            this.hint2.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint3
            // 
            this.hint3.CheckOnClick = true;
            this.hint3.Name = "hint3";
            resources.ApplyResources(this.hint3, "hint3");
            this.hint3.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint4
            // 
            this.hint4.CheckOnClick = true;
            this.hint4.Name = "hint4";
            resources.ApplyResources(this.hint4, "hint4");
            this.hint4.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint5
            // 
            this.hint5.Name = "hint5";
            resources.ApplyResources(this.hint5, "hint5");
            this.hint5.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint6
            // 
            this.hint6.Name = "hint6";
            resources.ApplyResources(this.hint6, "hint6");
            this.hint6.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint7
            // 
            this.hint7.Name = "hint7";
            resources.ApplyResources(this.hint7, "hint7");
            this.hint7.Click += new System.EventHandler(this.hint_Click);
            // 
            // hint8
            // 
            this.hint8.Name = "hint8";
            resources.ApplyResources(this.hint8, "hint8");
            this.hint8.Click += new System.EventHandler(this.hint_Click);
            // 
            // hintAll
            // 
            this.hintAll.CheckOnClick = true;
            this.hintAll.Name = "hintAll";
            resources.ApplyResources(this.hintAll, "hintAll");
            this.hintAll.Click += new System.EventHandler(this.hint_Click);
            // 
            // データベース設定ToolStripMenuItem
            // 
            this.データベース設定ToolStripMenuItem.Name = "データベース設定ToolStripMenuItem";
            resources.ApplyResources(this.データベース設定ToolStripMenuItem, "データベース設定ToolStripMenuItem");
            this.データベース設定ToolStripMenuItem.Click += new System.EventHandler(this.データベース設定ToolStripMenuItem_Click);
            // 
            // 変化ToolStripMenuItem
            // 
            this.変化ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.randness1,
            this.randness2,
            this.randness3,
            this.randness4,
            this.randness5,
            this.randness6,
            this.randness7});
            this.変化ToolStripMenuItem.Name = "変化ToolStripMenuItem";
            resources.ApplyResources(this.変化ToolStripMenuItem, "変化ToolStripMenuItem");
            // 
            // randness1
            // 
            this.randness1.Checked = true;
            this.randness1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.randness1.Name = "randness1";
            resources.ApplyResources(this.randness1, "randness1");
            this.randness1.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness2
            // 
            this.randness2.Name = "randness2";
            resources.ApplyResources(this.randness2, "randness2");
            this.randness2.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness3
            // 
            this.randness3.Name = "randness3";
            resources.ApplyResources(this.randness3, "randness3");
            this.randness3.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness4
            // 
            this.randness4.Name = "randness4";
            resources.ApplyResources(this.randness4, "randness4");
            this.randness4.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness5
            // 
            this.randness5.Name = "randness5";
            resources.ApplyResources(this.randness5, "randness5");
            this.randness5.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness6
            // 
            this.randness6.Name = "randness6";
            resources.ApplyResources(this.randness6, "randness6");
            this.randness6.Click += new System.EventHandler(this.henka_Click);
            // 
            // randness7
            // 
            this.randness7.Name = "randness7";
            resources.ApplyResources(this.randness7, "randness7");
            this.randness7.Click += new System.EventHandler(this.henka_Click);
            // 
            // setBoard
            // 
            this.setBoard.Name = "setBoard";
            resources.ApplyResources(this.setBoard, "setBoard");
            this.setBoard.Click += new System.EventHandler(this.setBoard_Click);
            // 
            // 学習ToolStripMenuItem
            // 
            this.学習ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bookStore,
            this.bookNew,
            this.bookfix,
            this.bookDepth,
            this.bookLevelItem});
            this.学習ToolStripMenuItem.Name = "学習ToolStripMenuItem";
            resources.ApplyResources(this.学習ToolStripMenuItem, "学習ToolStripMenuItem");
            // 
            // bookStore
            // 
            this.bookStore.Name = "bookStore";
            resources.ApplyResources(this.bookStore, "bookStore");
            this.bookStore.Click += new System.EventHandler(this.bookStore_Click);
            // 
            // bookNew
            // 
            this.bookNew.Name = "bookNew";
            resources.ApplyResources(this.bookNew, "bookNew");
            this.bookNew.Click += new System.EventHandler(this.bookNew_Click);
            // 
            // bookfix
            // 
            this.bookfix.Name = "bookfix";
            resources.ApplyResources(this.bookfix, "bookfix");
            this.bookfix.Click += new System.EventHandler(this.bookfix_Click);
            // 
            // bookDepth
            // 
            this.bookDepth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.depth15,
            this.depth20,
            this.depth25,
            this.depth30,
            this.depth35,
            this.depth40});
            this.bookDepth.Name = "bookDepth";
            resources.ApplyResources(this.bookDepth, "bookDepth");
            // 
            // depth15
            // 
            this.depth15.CheckOnClick = true;
            this.depth15.Name = "depth15";
            resources.ApplyResources(this.depth15, "depth15");
            this.depth15.Click += new System.EventHandler(this.depth_Click);
            // 
            // depth20
            // 
            this.depth20.CheckOnClick = true;
            this.depth20.Name = "depth20";
            resources.ApplyResources(this.depth20, "depth20");
            this.depth20.Click += new System.EventHandler(this.depth_Click);
            // 
            // depth25
            // 
            this.depth25.CheckOnClick = true;
            this.depth25.Name = "depth25";
            resources.ApplyResources(this.depth25, "depth25");
            this.depth25.Click += new System.EventHandler(this.depth_Click);
            // 
            // depth30
            // 
            this.depth30.CheckOnClick = true;
            this.depth30.Name = "depth30";
            resources.ApplyResources(this.depth30, "depth30");
            this.depth30.Click += new System.EventHandler(this.depth_Click);
            // 
            // depth35
            // 
            this.depth35.CheckOnClick = true;
            this.depth35.Name = "depth35";
            resources.ApplyResources(this.depth35, "depth35");
            this.depth35.Click += new System.EventHandler(this.depth_Click);
            // 
            // depth40
            // 
            this.depth40.CheckOnClick = true;
            this.depth40.Name = "depth40";
            resources.ApplyResources(this.depth40, "depth40");
            this.depth40.Click += new System.EventHandler(this.depth_Click);
            // 
            // bookLevelItem
            // 
            this.bookLevelItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bookLevel20,
            this.bookLevel22,
            this.bookLevel24,
            this.bookLevel26,
            this.bookLevel28,
            this.bookLevel30});
            this.bookLevelItem.Name = "bookLevelItem";
            resources.ApplyResources(this.bookLevelItem, "bookLevelItem");
            // 
            // bookLevel20
            // 
            this.bookLevel20.CheckOnClick = true;
            this.bookLevel20.Name = "bookLevel20";
            resources.ApplyResources(this.bookLevel20, "bookLevel20");
            this.bookLevel20.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // bookLevel22
            // 
            this.bookLevel22.CheckOnClick = true;
            this.bookLevel22.Name = "bookLevel22";
            resources.ApplyResources(this.bookLevel22, "bookLevel22");
            this.bookLevel22.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // bookLevel24
            // 
            this.bookLevel24.CheckOnClick = true;
            this.bookLevel24.Name = "bookLevel24";
            resources.ApplyResources(this.bookLevel24, "bookLevel24");
            this.bookLevel24.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // bookLevel26
            // 
            this.bookLevel26.CheckOnClick = true;
            this.bookLevel26.Name = "bookLevel26";
            resources.ApplyResources(this.bookLevel26, "bookLevel26");
            this.bookLevel26.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // bookLevel28
            // 
            this.bookLevel28.CheckOnClick = true;
            this.bookLevel28.Name = "bookLevel28";
            resources.ApplyResources(this.bookLevel28, "bookLevel28");
            this.bookLevel28.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // bookLevel30
            // 
            this.bookLevel30.CheckOnClick = true;
            this.bookLevel30.Name = "bookLevel30";
            resources.ApplyResources(this.bookLevel30, "bookLevel30");
            this.bookLevel30.Click += new System.EventHandler(this.bookLevel_Click);
            // 
            // undo
            // 
            this.undo.Image = global::edaxGUI.Properties.Resources.undo;
            resources.ApplyResources(this.undo, "undo");
            this.undo.Name = "undo";
            this.undo.Click += new System.EventHandler(this.undo_Click);
            // 
            // 解析ToolStripMenuItem
            // 
            this.解析ToolStripMenuItem.Image = global::edaxGUI.Properties.Resources.analyze;
            resources.ApplyResources(this.解析ToolStripMenuItem, "解析ToolStripMenuItem");
            this.解析ToolStripMenuItem.Name = "解析ToolStripMenuItem";
            this.解析ToolStripMenuItem.Click += new System.EventHandler(this.解析ToolStripMenuItem_Click);
            // 
            // redo
            // 
            this.redo.Image = global::edaxGUI.Properties.Resources.redo;
            resources.ApplyResources(this.redo, "redo");
            this.redo.Name = "redo";
            this.redo.Click += new System.EventHandler(this.redo_Click);
            // 
            // stopToolStripMenuItem1
            // 
            this.stopToolStripMenuItem1.Image = global::edaxGUI.Properties.Resources.stop;
            resources.ApplyResources(this.stopToolStripMenuItem1, "stopToolStripMenuItem1");
            this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
            this.stopToolStripMenuItem1.Click += new System.EventHandler(this.stopToolStripMenuItem1_Click);
            // 
            // undofirstToolStripMenuItem
            // 
            this.undofirstToolStripMenuItem.Image = global::edaxGUI.Properties.Resources.undofirst;
            resources.ApplyResources(this.undofirstToolStripMenuItem, "undofirstToolStripMenuItem");
            this.undofirstToolStripMenuItem.Name = "undofirstToolStripMenuItem";
            this.undofirstToolStripMenuItem.Click += new System.EventHandler(this.undofirstToolStripMenuItem_Click);
            // 
            // redoendToolStripMenuItem
            // 
            this.redoendToolStripMenuItem.Image = global::edaxGUI.Properties.Resources.redoend;
            resources.ApplyResources(this.redoendToolStripMenuItem, "redoendToolStripMenuItem");
            this.redoendToolStripMenuItem.Name = "redoendToolStripMenuItem";
            this.redoendToolStripMenuItem.Click += new System.EventHandler(this.redoendToolStripMenuItem_Click);
            // 
            // 棋譜コンバーター起動ToolStripMenuItem
            // 
            this.棋譜コンバーター起動ToolStripMenuItem.Name = "棋譜コンバーター起動ToolStripMenuItem";
            resources.ApplyResources(this.棋譜コンバーター起動ToolStripMenuItem, "棋譜コンバーター起動ToolStripMenuItem");
            this.棋譜コンバーター起動ToolStripMenuItem.Click += new System.EventHandler(this.棋譜コンバーター起動ToolStripMenuItem_Click);
            // 
            // 対称変換MenuItem
            // 
            this.対称変換MenuItem.Image = global::edaxGUI.Properties.Resources.hanten;
            resources.ApplyResources(this.対称変換MenuItem, "対称変換MenuItem");
            this.対称変換MenuItem.Name = "対称変換MenuItem";
            this.対称変換MenuItem.Click += new System.EventHandler(this.対称変換MenuItem_Click);
            // 
            // 反転ToolStripMenuItem
            // 
            this.反転ToolStripMenuItem.Image = global::edaxGUI.Properties.Resources.hanten;
            resources.ApplyResources(this.反転ToolStripMenuItem, "反転ToolStripMenuItem");
            this.反転ToolStripMenuItem.Name = "反転ToolStripMenuItem";
            this.反転ToolStripMenuItem.Click += new System.EventHandler(this.反転ToolStripMenuItem_Click);
            // 
            // SS
            // 
            this.SS.Image = global::edaxGUI.Properties.Resources.camera;
            resources.ApplyResources(this.SS, "SS");
            this.SS.Name = "SS";
            this.SS.Click += new System.EventHandler(this.SS_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edaxGUIについてToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            resources.ApplyResources(this.ヘルプToolStripMenuItem, "ヘルプToolStripMenuItem");
            this.ヘルプToolStripMenuItem.Click += new System.EventHandler(this.ヘルプToolStripMenuItem_Click);
            // 
            // edaxGUIについてToolStripMenuItem
            // 
            this.edaxGUIについてToolStripMenuItem.Name = "edaxGUIについてToolStripMenuItem";
            resources.ApplyResources(this.edaxGUIについてToolStripMenuItem, "edaxGUIについてToolStripMenuItem");
            this.edaxGUIについてToolStripMenuItem.Click += new System.EventHandler(this.edaxGUIについてToolStripMenuItem_Click);
            // 
            // lblEdaxStatus
            // 
            resources.ApplyResources(this.lblEdaxStatus, "lblEdaxStatus");
            this.lblEdaxStatus.Name = "lblEdaxStatus";
            // 
            // lblTurn
            // 
            resources.ApplyResources(this.lblTurn, "lblTurn");
            this.lblTurn.Name = "lblTurn";
            // 
            // listDetail
            // 
            this.listDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Number,
            this.position,
            this.value,
            this.bestPosition,
            this.bestValue,
            this.detail,
            this.color});
            this.listDetail.HideSelection = false;
            resources.ApplyResources(this.listDetail, "listDetail");
            this.listDetail.Name = "listDetail";
            this.listDetail.UseCompatibleStateImageBehavior = false;
            this.listDetail.View = System.Windows.Forms.View.Details;
            this.listDetail.SelectedIndexChanged += new System.EventHandler(this.listDetail_SelectedIndexChanged);
            // 
            // Number
            // 
            resources.ApplyResources(this.Number, "Number");
            // 
            // position
            // 
            resources.ApplyResources(this.position, "position");
            // 
            // value
            // 
            resources.ApplyResources(this.value, "value");
            // 
            // bestPosition
            // 
            resources.ApplyResources(this.bestPosition, "bestPosition");
            // 
            // bestValue
            // 
            resources.ApplyResources(this.bestValue, "bestValue");
            // 
            // detail
            // 
            resources.ApplyResources(this.detail, "detail");
            // 
            // color
            // 
            resources.ApplyResources(this.color, "color");
            // 
            // listBookInfo
            // 
            this.listBookInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.solve,
            this.unSolve,
            this.win,
            this.loss,
            this.draw,
            this.bookLevel});
            this.listBookInfo.HideSelection = false;
            resources.ApplyResources(this.listBookInfo, "listBookInfo");
            this.listBookInfo.Name = "listBookInfo";
            this.listBookInfo.UseCompatibleStateImageBehavior = false;
            this.listBookInfo.View = System.Windows.Forms.View.Details;
            // 
            // solve
            // 
            resources.ApplyResources(this.solve, "solve");
            // 
            // unSolve
            // 
            resources.ApplyResources(this.unSolve, "unSolve");
            // 
            // win
            // 
            resources.ApplyResources(this.win, "win");
            // 
            // loss
            // 
            resources.ApplyResources(this.loss, "loss");
            // 
            // draw
            // 
            resources.ApplyResources(this.draw, "draw");
            // 
            // bookLevel
            // 
            resources.ApplyResources(this.bookLevel, "bookLevel");
            // 
            // lblBlack
            // 
            resources.ApplyResources(this.lblBlack, "lblBlack");
            this.lblBlack.Name = "lblBlack";
            // 
            // lblWhite
            // 
            resources.ApplyResources(this.lblWhite, "lblWhite");
            this.lblWhite.Name = "lblWhite";
            // 
            // lblBlackNum
            // 
            resources.ApplyResources(this.lblBlackNum, "lblBlackNum");
            this.lblBlackNum.Name = "lblBlackNum";
            // 
            // lblWhiteNum
            // 
            resources.ApplyResources(this.lblWhiteNum, "lblWhiteNum");
            this.lblWhiteNum.Name = "lblWhiteNum";
            // 
            // lblDBname
            // 
            resources.ApplyResources(this.lblDBname, "lblDBname");
            this.lblDBname.ForeColor = System.Drawing.Color.Black;
            this.lblDBname.Name = "lblDBname";
            // 
            // lblKaiten
            // 
            resources.ApplyResources(this.lblKaiten, "lblKaiten");
            this.lblKaiten.Name = "lblKaiten";
            // 
            // lblOtherMessage
            // 
            this.lblOtherMessage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblOtherMessage, "lblOtherMessage");
            this.lblOtherMessage.ForeColor = System.Drawing.Color.Black;
            this.lblOtherMessage.Name = "lblOtherMessage";
            // 
            // picBoard
            // 
            this.picBoard.Image = global::edaxGUI.Properties.Resources.waku;
            resources.ApplyResources(this.picBoard, "picBoard");
            this.picBoard.Name = "picBoard";
            this.picBoard.TabStop = false;
            // 
            // lblKifuNum
            // 
            resources.ApplyResources(this.lblKifuNum, "lblKifuNum");
            this.lblKifuNum.Name = "lblKifuNum";
            // 
            // txtKifuNum
            // 
            resources.ApplyResources(this.txtKifuNum, "txtKifuNum");
            this.txtKifuNum.Name = "txtKifuNum";
            this.txtKifuNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKifuNum_KeyPress);
            // 
            // btnGo
            // 
            resources.ApplyResources(this.btnGo, "btnGo");
            this.btnGo.Name = "btnGo";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblScore
            // 
            resources.ApplyResources(this.lblScore, "lblScore");
            this.lblScore.Name = "lblScore";
            // 
            // edaxGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.lblOtherMessage);
            this.Controls.Add(this.lblKaiten);
            this.Controls.Add(this.lblDBname);
            this.Controls.Add(this.picBoard);
            this.Controls.Add(this.lblWhiteNum);
            this.Controls.Add(this.lblBlackNum);
            this.Controls.Add(this.lblWhite);
            this.Controls.Add(this.lblBlack);
            this.Controls.Add(this.listBookInfo);
            this.Controls.Add(this.listDetail);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.txtKifuNum);
            this.Controls.Add(this.lblTurn);
            this.Controls.Add(this.lblKifuNum);
            this.Controls.Add(this.lblEdaxStatus);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "edaxGUI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.edaxGUI_FormClosing);
            this.Load += new System.EventHandler(this.edaxGUI_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edaxGUI_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規対局ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 棋譜入力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 棋譜を出力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 対局ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 機能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem level_Core;
        private System.Windows.Forms.ToolStripMenuItem 学習ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 後から解析;
        private System.Windows.Forms.ToolStripMenuItem bookStore;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edaxGUIについてToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 評価値表示数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hint1;
        private System.Windows.Forms.ToolStripMenuItem hint2;
        private System.Windows.Forms.ToolStripMenuItem hint4;
        private System.Windows.Forms.ToolStripMenuItem hintAll;
        private System.Windows.Forms.ToolStripMenuItem core;
        private System.Windows.Forms.ToolStripMenuItem hint3;
        private System.Windows.Forms.ToolStripMenuItem level1;
        private System.Windows.Forms.ToolStripMenuItem level2;
        private System.Windows.Forms.ToolStripMenuItem level3;
        private System.Windows.Forms.ToolStripMenuItem level4;
        private System.Windows.Forms.ToolStripMenuItem level6;
        private System.Windows.Forms.ToolStripMenuItem level8;
        private System.Windows.Forms.ToolStripMenuItem level12;
        private System.Windows.Forms.ToolStripMenuItem level16;
        private System.Windows.Forms.ToolStripMenuItem level18;
        private System.Windows.Forms.ToolStripMenuItem level20;
        private System.Windows.Forms.ToolStripMenuItem level22;
        private System.Windows.Forms.ToolStripMenuItem level24;
        private System.Windows.Forms.ToolStripMenuItem level30;
        private System.Windows.Forms.ToolStripMenuItem core1;
        private System.Windows.Forms.ToolStripMenuItem core2;
        private System.Windows.Forms.ToolStripMenuItem core3;
        private System.Windows.Forms.ToolStripMenuItem core4;
        private System.Windows.Forms.ToolStripMenuItem core5;
        private System.Windows.Forms.ToolStripMenuItem core6;
        private System.Windows.Forms.ToolStripMenuItem core7;
        private System.Windows.Forms.ToolStripMenuItem core8;
        private System.Windows.Forms.ToolStripMenuItem bookNew;
        private System.Windows.Forms.ToolStripMenuItem bookfix;
        public System.Windows.Forms.ListView listDetail;
        private System.Windows.Forms.ColumnHeader Number;
        private System.Windows.Forms.ColumnHeader position;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader bestPosition;
        private System.Windows.Forms.ColumnHeader bestValue;
        private System.Windows.Forms.ColumnHeader detail;
        private System.Windows.Forms.ToolStripMenuItem bookDepth;
        private System.Windows.Forms.ToolStripMenuItem depth15;
        private System.Windows.Forms.ToolStripMenuItem depth20;
        private System.Windows.Forms.ToolStripMenuItem depth25;
        private System.Windows.Forms.ToolStripMenuItem depth30;
        private System.Windows.Forms.ToolStripMenuItem depth35;
        private System.Windows.Forms.ToolStripMenuItem depth40;
        private System.Windows.Forms.ColumnHeader color;
        private System.Windows.Forms.ToolStripMenuItem 解析ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader solve;
        private System.Windows.Forms.ColumnHeader unSolve;
        private System.Windows.Forms.ColumnHeader win;
        private System.Windows.Forms.ColumnHeader loss;
        private System.Windows.Forms.ColumnHeader draw;
        private System.Windows.Forms.ColumnHeader bookLevel;
        private System.Windows.Forms.ToolStripMenuItem bookOn;
        private System.Windows.Forms.Label lblBlack;
        private System.Windows.Forms.Label lblWhite;
        private System.Windows.Forms.ToolStripMenuItem bookLevelItem;
        private System.Windows.Forms.ToolStripMenuItem bookLevel20;
        private System.Windows.Forms.ToolStripMenuItem bookLevel22;
        private System.Windows.Forms.ToolStripMenuItem bookLevel24;
        private System.Windows.Forms.ToolStripMenuItem bookLevel26;
        private System.Windows.Forms.ToolStripMenuItem bookLevel28;
        private System.Windows.Forms.ToolStripMenuItem bookLevel30;
        private System.Windows.Forms.PictureBox picBoard;
        private System.Windows.Forms.ToolStripMenuItem core9;
        private System.Windows.Forms.ToolStripMenuItem core10;
        private System.Windows.Forms.ToolStripMenuItem core11;
        private System.Windows.Forms.ToolStripMenuItem core12;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem データベースを読み込むToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipGameInfo;
        private System.Windows.Forms.ToolStripMenuItem データベース設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データベースを読み込むPGNToolStripMenuItem;
        public System.Windows.Forms.Label lblDBname;
        private System.Windows.Forms.ToolStripMenuItem 棋譜コンバーター起動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反転ToolStripMenuItem;
        private System.Windows.Forms.Label lblKaiten;
        private System.Windows.Forms.ToolStripMenuItem SS;
        private System.Windows.Forms.ToolStripMenuItem undofirstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 盤面を出力１ラインToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 変化ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem randness1;
        public System.Windows.Forms.ToolStripMenuItem bookPlay;
        public System.Windows.Forms.ToolStripMenuItem edaxNo;
        public System.Windows.Forms.ToolStripMenuItem edaxWhite;
        public System.Windows.Forms.ToolStripMenuItem edaxBlack;
        public System.Windows.Forms.Label lblOtherMessage;
        public System.Windows.Forms.ToolStripMenuItem randness2;
        public System.Windows.Forms.ToolStripMenuItem randness3;
        public System.Windows.Forms.ToolStripMenuItem randness4;
        public System.Windows.Forms.ToolStripMenuItem randness5;
        public System.Windows.Forms.ToolStripMenuItem randness6;
        public System.Windows.Forms.ToolStripMenuItem randness7;
        public System.Windows.Forms.ToolStripMenuItem 研究モード;
        private System.Windows.Forms.ToolStripMenuItem setBoard;
        private System.Windows.Forms.ToolStripMenuItem 棋譜を入力数字形式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hint5;
        private System.Windows.Forms.ToolStripMenuItem hint6;
        private System.Windows.Forms.ToolStripMenuItem hint7;
        private System.Windows.Forms.ToolStripMenuItem hint8;
        private System.Windows.Forms.ToolStripMenuItem level32;
        private System.Windows.Forms.ToolStripMenuItem level34;
        private System.Windows.Forms.ToolStripMenuItem level35;
        private System.Windows.Forms.ToolStripMenuItem level26;
        private System.Windows.Forms.ToolStripMenuItem level28;
        private System.Windows.Forms.Label lblKifuNum;
        private System.Windows.Forms.TextBox txtKifuNum;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ToolStripMenuItem CustomLevel;
        private System.Windows.Forms.ToolStripMenuItem 対称変換MenuItem;
        public System.Windows.Forms.ToolStripMenuItem undo;
        public System.Windows.Forms.ToolStripMenuItem redo;

        public System.Windows.Forms.Label lblEdaxStatus;
        public System.Windows.Forms.ListView listBookInfo;

        public System.Windows.Forms.Label lblBlackNum;
        public System.Windows.Forms.Label lblWhiteNum;
        public System.Windows.Forms.Label lblTurn;
        public System.Windows.Forms.Label lblScore;
    }
}
