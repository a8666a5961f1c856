namespace edaxGUI {
	partial class AnalyzeEX {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.txtKifu = new System.Windows.Forms.TextBox();
			this.lblkifu = new System.Windows.Forms.Label();
			this.btnKaiseki = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.listKifu = new System.Windows.Forms.ListView();
			this.No = new System.Windows.Forms.ColumnHeader();
			this.saizen = new System.Windows.Forms.ColumnHeader();
			this.value = new System.Windows.Forms.ColumnHeader();
			this.chance = new System.Windows.Forms.ColumnHeader();
			this.xUmu = new System.Windows.Forms.ColumnHeader();
			this.turn = new System.Windows.Forms.ColumnHeader();
			this.txtKifuRedo = new System.Windows.Forms.TextBox();
			this.lblKifu2 = new System.Windows.Forms.Label();
			this.chartAnalyze = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.lblBlack = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMoveNum2 = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.Label();
			this.lblMoveNum = new System.Windows.Forms.Label();
			this.txtMoveNum = new System.Windows.Forms.TextBox();
			this.cmbChanceBlack = new System.Windows.Forms.ComboBox();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.txtWhiteChanceAft = new System.Windows.Forms.TextBox();
			this.txtBlackChanceAft = new System.Windows.Forms.TextBox();
			this.lblWhiteChanceAft = new System.Windows.Forms.Label();
			this.lblBlackChanceAft = new System.Windows.Forms.Label();
			this.lblChanceTitle2 = new System.Windows.Forms.Label();
			this.lblValue2 = new System.Windows.Forms.Label();
			this.lblText2 = new System.Windows.Forms.Label();
			this.cmbChanceWhite = new System.Windows.Forms.ComboBox();
			this.txtWhiteAvAft = new System.Windows.Forms.TextBox();
			this.txtBlackAvAft = new System.Windows.Forms.TextBox();
			this.lblWhiteAvAft = new System.Windows.Forms.Label();
			this.lblBlackAvAft = new System.Windows.Forms.Label();
			this.btnClipBoard = new System.Windows.Forms.Button();
			this.prog = new System.Windows.Forms.ProgressBar();
			this.lblProg = new System.Windows.Forms.Label();
			this.lblChanceSum = new System.Windows.Forms.Label();
			this.txtBlackChance = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtWhiteChance = new System.Windows.Forms.TextBox();
			this.lblChanceAvAft = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.chartAnalyze)).BeginInit();
			this.SuspendLayout();
			// 
			// txtKifu
			// 
			this.txtKifu.BackColor = System.Drawing.Color.White;
			this.txtKifu.Location = new System.Drawing.Point(29, 186);
			this.txtKifu.Name = "txtKifu";
			this.txtKifu.ReadOnly = true;
			this.txtKifu.Size = new System.Drawing.Size(129, 19);
			this.txtKifu.TabIndex = 0;
			// 
			// lblkifu
			// 
			this.lblkifu.AutoSize = true;
			this.lblkifu.Location = new System.Drawing.Point(27, 171);
			this.lblkifu.Name = "lblkifu";
			this.lblkifu.Size = new System.Drawing.Size(29, 12);
			this.lblkifu.TabIndex = 2;
			this.lblkifu.Text = "棋譜";
			// 
			// btnKaiseki
			// 
			this.btnKaiseki.Location = new System.Drawing.Point(24, 467);
			this.btnKaiseki.Name = "btnKaiseki";
			this.btnKaiseki.Size = new System.Drawing.Size(115, 33);
			this.btnKaiseki.TabIndex = 3;
			this.btnKaiseki.Text = "解析開始";
			this.btnKaiseki.UseVisualStyleBackColor = true;
			this.btnKaiseki.Click += new System.EventHandler(this.btnKaiseki_Click);
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(233, 438);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(29, 12);
			this.lblText.TabIndex = 5;
			this.lblText.Text = "以上";
			// 
			// listKifu
			// 
			this.listKifu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.No,
			this.saizen,
			this.value,
			this.chance,
			this.xUmu,
			this.turn});
			this.listKifu.Location = new System.Drawing.Point(194, 12);
			this.listKifu.Name = "listKifu";
			this.listKifu.Size = new System.Drawing.Size(342, 193);
			this.listKifu.TabIndex = 6;
			this.listKifu.UseCompatibleStateImageBehavior = false;
			this.listKifu.View = System.Windows.Forms.View.Details;
			this.listKifu.SelectedIndexChanged += new System.EventHandler(this.listKifu_SelectedIndexChanged);
			// 
			// No
			// 
			this.No.Text = "No";
			this.No.Width = 30;
			// 
			// saizen
			// 
			this.saizen.Text = "着手";
			// 
			// value
			// 
			this.value.Text = "評価値";
			// 
			// chance
			// 
			this.chance.Text = "チャンス数";
			// 
			// xUmu
			// 
			this.xUmu.Text = "X有無";
			// 
			// turn
			// 
			this.turn.Text = "手番";
			// 
			// txtKifuRedo
			// 
			this.txtKifuRedo.BackColor = System.Drawing.Color.White;
			this.txtKifuRedo.Location = new System.Drawing.Point(29, 149);
			this.txtKifuRedo.Name = "txtKifuRedo";
			this.txtKifuRedo.ReadOnly = true;
			this.txtKifuRedo.Size = new System.Drawing.Size(129, 19);
			this.txtKifuRedo.TabIndex = 7;
			// 
			// lblKifu2
			// 
			this.lblKifu2.AutoSize = true;
			this.lblKifu2.Location = new System.Drawing.Point(27, 134);
			this.lblKifu2.Name = "lblKifu2";
			this.lblKifu2.Size = new System.Drawing.Size(53, 12);
			this.lblKifu2.TabIndex = 8;
			this.lblKifu2.Text = "初期棋譜";
			// 
			// chartAnalyze
			// 
			chartArea1.AxisX.Crossing = 0D;
			chartArea1.AxisX.Interval = 5D;
			chartArea1.AxisX.MajorGrid.Enabled = false;
			chartArea1.AxisX.MajorTickMark.Interval = 5D;
			chartArea1.AxisX.Minimum = 0D;
			chartArea1.AxisY.Crossing = 0D;
			chartArea1.AxisY.MajorGrid.Enabled = false;
			chartArea1.Name = "ChartArea1";
			this.chartAnalyze.ChartAreas.Add(chartArea1);
			legend1.Name = "Legend1";
			this.chartAnalyze.Legends.Add(legend1);
			this.chartAnalyze.Location = new System.Drawing.Point(29, 249);
			this.chartAnalyze.Name = "chartAnalyze";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series1.Font = new System.Drawing.Font("Microsoft PhagsPa", 8F);
			series1.IsVisibleInLegend = false;
			series1.Legend = "Legend1";
			series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			series1.Name = "Series1";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series2.IsVisibleInLegend = false;
			series2.Legend = "Legend1";
			series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			series2.Name = "Series2";
			series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			series3.ChartArea = "ChartArea1";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series3.IsVisibleInLegend = false;
			series3.Legend = "Legend1";
			series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			series3.Name = "Series3";
			series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			this.chartAnalyze.Series.Add(series1);
			this.chartAnalyze.Series.Add(series2);
			this.chartAnalyze.Series.Add(series3);
			this.chartAnalyze.Size = new System.Drawing.Size(507, 162);
			this.chartAnalyze.TabIndex = 13;
			this.chartAnalyze.Text = "chart";
			// 
			// lblBlack
			// 
			this.lblBlack.AutoSize = true;
			this.lblBlack.Location = new System.Drawing.Point(27, 234);
			this.lblBlack.Name = "lblBlack";
			this.lblBlack.Size = new System.Drawing.Size(77, 12);
			this.lblBlack.TabIndex = 15;
			this.lblBlack.Text = "チャンス数グラフ";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = System.Drawing.Color.Blue;
			this.lblTitle.Location = new System.Drawing.Point(431, 234);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(47, 12);
			this.lblTitle.TabIndex = 16;
			this.lblTitle.Text = "青：黒番";
			// 
			// lblMoveNum2
			// 
			this.lblMoveNum2.AutoSize = true;
			this.lblMoveNum2.Location = new System.Drawing.Point(91, 438);
			this.lblMoveNum2.Name = "lblMoveNum2";
			this.lblMoveNum2.Size = new System.Drawing.Size(48, 12);
			this.lblMoveNum2.TabIndex = 18;
			this.lblMoveNum2.Text = "手目まで";
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Location = new System.Drawing.Point(162, 417);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(65, 12);
			this.lblValue.TabIndex = 19;
			this.lblValue.Text = "評価値（黒）";
			// 
			// lblMoveNum
			// 
			this.lblMoveNum.AutoSize = true;
			this.lblMoveNum.Location = new System.Drawing.Point(23, 417);
			this.lblMoveNum.Name = "lblMoveNum";
			this.lblMoveNum.Size = new System.Drawing.Size(29, 12);
			this.lblMoveNum.TabIndex = 20;
			this.lblMoveNum.Text = "手数";
			// 
			// txtMoveNum
			// 
			this.txtMoveNum.Location = new System.Drawing.Point(29, 432);
			this.txtMoveNum.Name = "txtMoveNum";
			this.txtMoveNum.Size = new System.Drawing.Size(56, 19);
			this.txtMoveNum.TabIndex = 21;
			this.txtMoveNum.Text = "30";
			// 
			// cmbChanceBlack
			// 
			this.cmbChanceBlack.FormattingEnabled = true;
			this.cmbChanceBlack.Items.AddRange(new object[] {
			"6",
			"4",
			"2",
			"0",
			"-2",
			"-4",
			"-6"});
			this.cmbChanceBlack.Location = new System.Drawing.Point(171, 431);
			this.cmbChanceBlack.Name = "cmbChanceBlack";
			this.cmbChanceBlack.Size = new System.Drawing.Size(56, 20);
			this.cmbChanceBlack.TabIndex = 4;
			this.cmbChanceBlack.Text = "0";
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.ForeColor = System.Drawing.Color.Red;
			this.lblTitle2.Location = new System.Drawing.Point(484, 234);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(47, 12);
			this.lblTitle2.TabIndex = 22;
			this.lblTitle2.Text = "赤：白番";
			// 
			// txtWhiteChanceAft
			// 
			this.txtWhiteChanceAft.BackColor = System.Drawing.Color.White;
			this.txtWhiteChanceAft.Location = new System.Drawing.Point(111, 52);
			this.txtWhiteChanceAft.Name = "txtWhiteChanceAft";
			this.txtWhiteChanceAft.ReadOnly = true;
			this.txtWhiteChanceAft.Size = new System.Drawing.Size(60, 19);
			this.txtWhiteChanceAft.TabIndex = 26;
			// 
			// txtBlackChanceAft
			// 
			this.txtBlackChanceAft.BackColor = System.Drawing.Color.White;
			this.txtBlackChanceAft.Location = new System.Drawing.Point(29, 52);
			this.txtBlackChanceAft.Name = "txtBlackChanceAft";
			this.txtBlackChanceAft.ReadOnly = true;
			this.txtBlackChanceAft.Size = new System.Drawing.Size(60, 19);
			this.txtBlackChanceAft.TabIndex = 25;
			// 
			// lblWhiteChanceAft
			// 
			this.lblWhiteChanceAft.AutoSize = true;
			this.lblWhiteChanceAft.Location = new System.Drawing.Point(109, 37);
			this.lblWhiteChanceAft.Name = "lblWhiteChanceAft";
			this.lblWhiteChanceAft.Size = new System.Drawing.Size(64, 12);
			this.lblWhiteChanceAft.TabIndex = 24;
			this.lblWhiteChanceAft.Text = "白チャンス数";
			// 
			// lblBlackChanceAft
			// 
			this.lblBlackChanceAft.AutoSize = true;
			this.lblBlackChanceAft.Location = new System.Drawing.Point(27, 37);
			this.lblBlackChanceAft.Name = "lblBlackChanceAft";
			this.lblBlackChanceAft.Size = new System.Drawing.Size(64, 12);
			this.lblBlackChanceAft.TabIndex = 23;
			this.lblBlackChanceAft.Text = "黒チャンス数";
			// 
			// lblChanceTitle2
			// 
			this.lblChanceTitle2.AutoSize = true;
			this.lblChanceTitle2.Location = new System.Drawing.Point(27, 16);
			this.lblChanceTitle2.Name = "lblChanceTitle2";
			this.lblChanceTitle2.Size = new System.Drawing.Size(77, 12);
			this.lblChanceTitle2.TabIndex = 27;
			this.lblChanceTitle2.Text = "初期棋譜以降";
			// 
			// lblValue2
			// 
			this.lblValue2.AutoSize = true;
			this.lblValue2.Location = new System.Drawing.Point(276, 417);
			this.lblValue2.Name = "lblValue2";
			this.lblValue2.Size = new System.Drawing.Size(65, 12);
			this.lblValue2.TabIndex = 31;
			this.lblValue2.Text = "評価値（白）";
			// 
			// lblText2
			// 
			this.lblText2.AutoSize = true;
			this.lblText2.Location = new System.Drawing.Point(340, 439);
			this.lblText2.Name = "lblText2";
			this.lblText2.Size = new System.Drawing.Size(29, 12);
			this.lblText2.TabIndex = 30;
			this.lblText2.Text = "以上";
			// 
			// cmbChanceWhite
			// 
			this.cmbChanceWhite.FormattingEnabled = true;
			this.cmbChanceWhite.Items.AddRange(new object[] {
			"6",
			"4",
			"2",
			"0",
			"-2",
			"-4",
			"-6"});
			this.cmbChanceWhite.Location = new System.Drawing.Point(278, 432);
			this.cmbChanceWhite.Name = "cmbChanceWhite";
			this.cmbChanceWhite.Size = new System.Drawing.Size(56, 20);
			this.cmbChanceWhite.TabIndex = 29;
			this.cmbChanceWhite.Text = "0";
			// 
			// txtWhiteAvAft
			// 
			this.txtWhiteAvAft.BackColor = System.Drawing.Color.White;
			this.txtWhiteAvAft.Location = new System.Drawing.Point(111, 112);
			this.txtWhiteAvAft.Name = "txtWhiteAvAft";
			this.txtWhiteAvAft.ReadOnly = true;
			this.txtWhiteAvAft.Size = new System.Drawing.Size(60, 19);
			this.txtWhiteAvAft.TabIndex = 35;
			// 
			// txtBlackAvAft
			// 
			this.txtBlackAvAft.BackColor = System.Drawing.Color.White;
			this.txtBlackAvAft.Location = new System.Drawing.Point(29, 112);
			this.txtBlackAvAft.Name = "txtBlackAvAft";
			this.txtBlackAvAft.ReadOnly = true;
			this.txtBlackAvAft.Size = new System.Drawing.Size(60, 19);
			this.txtBlackAvAft.TabIndex = 34;
			// 
			// lblWhiteAvAft
			// 
			this.lblWhiteAvAft.AutoSize = true;
			this.lblWhiteAvAft.Location = new System.Drawing.Point(109, 97);
			this.lblWhiteAvAft.Name = "lblWhiteAvAft";
			this.lblWhiteAvAft.Size = new System.Drawing.Size(41, 12);
			this.lblWhiteAvAft.TabIndex = 33;
			this.lblWhiteAvAft.Text = "白平均";
			// 
			// lblBlackAvAft
			// 
			this.lblBlackAvAft.AutoSize = true;
			this.lblBlackAvAft.Location = new System.Drawing.Point(27, 97);
			this.lblBlackAvAft.Name = "lblBlackAvAft";
			this.lblBlackAvAft.Size = new System.Drawing.Size(41, 12);
			this.lblBlackAvAft.TabIndex = 32;
			this.lblBlackAvAft.Text = "黒平均";
			// 
			// btnClipBoard
			// 
			this.btnClipBoard.Location = new System.Drawing.Point(166, 467);
			this.btnClipBoard.Name = "btnClipBoard";
			this.btnClipBoard.Size = new System.Drawing.Size(115, 33);
			this.btnClipBoard.TabIndex = 36;
			this.btnClipBoard.Text = "クリップボードへコピー";
			this.btnClipBoard.UseVisualStyleBackColor = true;
			this.btnClipBoard.Click += new System.EventHandler(this.btnClipBoard_Click);
			// 
			// prog
			// 
			this.prog.Location = new System.Drawing.Point(303, 477);
			this.prog.Name = "prog";
			this.prog.Size = new System.Drawing.Size(228, 23);
			this.prog.TabIndex = 37;
			// 
			// lblProg
			// 
			this.lblProg.AutoSize = true;
			this.lblProg.Location = new System.Drawing.Point(301, 462);
			this.lblProg.Name = "lblProg";
			this.lblProg.Size = new System.Drawing.Size(53, 12);
			this.lblProg.TabIndex = 38;
			this.lblProg.Text = "進行状況";
			// 
			// lblChanceSum
			// 
			this.lblChanceSum.AutoSize = true;
			this.lblChanceSum.Location = new System.Drawing.Point(233, 208);
			this.lblChanceSum.Name = "lblChanceSum";
			this.lblChanceSum.Size = new System.Drawing.Size(76, 12);
			this.lblChanceSum.TabIndex = 43;
			this.lblChanceSum.Text = "合計チャンス数";
			// 
			// txtBlackChance
			// 
			this.txtBlackChance.BackColor = System.Drawing.Color.White;
			this.txtBlackChance.Location = new System.Drawing.Point(391, 208);
			this.txtBlackChance.Name = "txtBlackChance";
			this.txtBlackChance.ReadOnly = true;
			this.txtBlackChance.Size = new System.Drawing.Size(34, 19);
			this.txtBlackChance.TabIndex = 41;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(431, 208);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 12);
			this.label4.TabIndex = 40;
			this.label4.Text = "白チャンス数";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(321, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 12);
			this.label5.TabIndex = 39;
			this.label5.Text = "黒チャンス数";
			// 
			// txtWhiteChance
			// 
			this.txtWhiteChance.BackColor = System.Drawing.Color.White;
			this.txtWhiteChance.Location = new System.Drawing.Point(501, 208);
			this.txtWhiteChance.Name = "txtWhiteChance";
			this.txtWhiteChance.ReadOnly = true;
			this.txtWhiteChance.Size = new System.Drawing.Size(34, 19);
			this.txtWhiteChance.TabIndex = 44;
			// 
			// lblChanceAvAft
			// 
			this.lblChanceAvAft.AutoSize = true;
			this.lblChanceAvAft.Location = new System.Drawing.Point(27, 74);
			this.lblChanceAvAft.Name = "lblChanceAvAft";
			this.lblChanceAvAft.Size = new System.Drawing.Size(76, 12);
			this.lblChanceAvAft.TabIndex = 45;
			this.lblChanceAvAft.Text = "平均チャンス数";
			// 
			// AnalyzeEX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(553, 513);
			this.Controls.Add(this.lblChanceAvAft);
			this.Controls.Add(this.txtWhiteChance);
			this.Controls.Add(this.lblChanceSum);
			this.Controls.Add(this.txtBlackChance);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblProg);
			this.Controls.Add(this.prog);
			this.Controls.Add(this.btnClipBoard);
			this.Controls.Add(this.txtWhiteAvAft);
			this.Controls.Add(this.txtBlackAvAft);
			this.Controls.Add(this.lblWhiteAvAft);
			this.Controls.Add(this.lblBlackAvAft);
			this.Controls.Add(this.lblValue2);
			this.Controls.Add(this.lblText2);
			this.Controls.Add(this.cmbChanceWhite);
			this.Controls.Add(this.lblChanceTitle2);
			this.Controls.Add(this.txtWhiteChanceAft);
			this.Controls.Add(this.txtBlackChanceAft);
			this.Controls.Add(this.lblWhiteChanceAft);
			this.Controls.Add(this.lblBlackChanceAft);
			this.Controls.Add(this.lblTitle2);
			this.Controls.Add(this.txtMoveNum);
			this.Controls.Add(this.lblMoveNum);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.lblMoveNum2);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblBlack);
			this.Controls.Add(this.chartAnalyze);
			this.Controls.Add(this.lblKifu2);
			this.Controls.Add(this.txtKifuRedo);
			this.Controls.Add(this.listKifu);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.cmbChanceBlack);
			this.Controls.Add(this.btnKaiseki);
			this.Controls.Add(this.lblkifu);
			this.Controls.Add(this.txtKifu);
			this.Name = "AnalyzeEX";
			this.Text = "前から解析";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnalyzeEX_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.chartAnalyze)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.TextBox txtKifu;
		private System.Windows.Forms.Label lblkifu;
		private System.Windows.Forms.Button btnKaiseki;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.ListView listKifu;
		private System.Windows.Forms.ColumnHeader No;
		private System.Windows.Forms.ColumnHeader saizen;
		private System.Windows.Forms.ColumnHeader value;
		private System.Windows.Forms.ColumnHeader chance;
		private System.Windows.Forms.ColumnHeader xUmu;
		private System.Windows.Forms.ColumnHeader turn;
		private System.Windows.Forms.TextBox txtKifuRedo;
		private System.Windows.Forms.Label lblKifu2;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartAnalyze;
		private System.Windows.Forms.Label lblBlack;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMoveNum2;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.Label lblMoveNum;
		private System.Windows.Forms.TextBox txtMoveNum;
		private System.Windows.Forms.ComboBox cmbChanceBlack;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.TextBox txtWhiteChanceAft;
		private System.Windows.Forms.TextBox txtBlackChanceAft;
		private System.Windows.Forms.Label lblWhiteChanceAft;
		private System.Windows.Forms.Label lblBlackChanceAft;
		private System.Windows.Forms.Label lblChanceTitle2;
		private System.Windows.Forms.Label lblValue2;
		private System.Windows.Forms.Label lblText2;
		private System.Windows.Forms.ComboBox cmbChanceWhite;
		private System.Windows.Forms.TextBox txtWhiteAvAft;
		private System.Windows.Forms.TextBox txtBlackAvAft;
		private System.Windows.Forms.Label lblWhiteAvAft;
		private System.Windows.Forms.Label lblBlackAvAft;
		private System.Windows.Forms.Button btnClipBoard;
		private System.Windows.Forms.ProgressBar prog;
		private System.Windows.Forms.Label lblProg;
		private System.Windows.Forms.Label lblChanceSum;
		private System.Windows.Forms.TextBox txtBlackChance;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtWhiteChance;
		private System.Windows.Forms.Label lblChanceAvAft;
	}
}
