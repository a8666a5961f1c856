/*
 * Drives an engine process through edaxProcess to replay a game record move by move and score each
 * position from hint results. After the record ends, it keeps playing the top-scored hint move
 * until the game is over or the requested move count is reached. getAnalyzeEx turns one hint array
 * into a best move, its score and a count of moves at or above a per-side threshold. kaiseki runs
 * on a worker thread and writes the list, chart and totals through Invoke, then rebuilds the
 * engine board at the original record. Selecting a list row replays the played moves up to that
 * row into the main window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace edaxGUI {
	public partial class AnalyzeEX : Form {
		/// <summary>
		/// Engine process handed in by the creator; every edaxProcess call in this form sends
		/// commands through it.
		/// </summary>
		private Process p;
		/// <summary>
		/// Moves played during the last run, two characters per move; row i of listKifu matches its
		/// first 2*(i+1) characters.
		/// </summary>
		private string kifu;
		/// <summary>
		/// Starting record; kaiseki replaces it with gui.kifu at the start of each run.
		/// </summary>
		private string kifuRedo;
		private bool flgGameOver;
		private edaxGUI gui;
		/// <summary>
		/// Written by the worker thread and read by FormClosing on the UI thread, hence volatile.
		/// </summary>
		private volatile bool kaisekiFlg;

		public AnalyzeEX(Process p, string kifu, edaxGUI gui) {
			this.InitializeComponent();

			this.p = p;
			this.kifu = "";
			this.kifuRedo = kifu;
			this.gui = gui;
			
		}

		/// <summary>
		/// 前から解析を取得
		/// </summary>
		private AnalyzeExVo getAnalyzeEx(string[] hint, int turn) {
			// Index i of hint is a square at column i % 8 and row i / 8; null entries are skipped.
			AnalyzeExVo vo = new AnalyzeExVo();
			// A hint must score strictly above -64 to replace this, so with no usable hints saizen
			// stays empty and value is "-64".
			int iValue = -64;
			int iValueVal = 0;
			string saizen = "";
			string saizenAlpha = "";
			string xUmu = "";
			int iChance = 0;
			string chanceBlack = "";
			string chanceWhite = "";
			// Runs on the worker thread, so the combo box text is read on the UI thread through
			// Invoke.
			this.Invoke(new MethodInvoker(() => {
				chanceBlack = cmbChanceBlack.Text;
				chanceWhite = cmbChanceWhite.Text;
			}));

			for (int i = 0; i < hint.Length; i++) {
				if (hint[i] != null) {
					// Strips a ":book" suffix before parsing; any other non-numeric text makes
					// Convert throw.
					iValueVal = Convert.ToInt32(hint[i].Replace(":book", ""));
					saizenAlpha = Util.ConvertKifuToChar((i % 8) + " " + (i / 8));


					if (turn == EdaxConst.TURN_BLACK) {
						// With threshold "0" and hint scores 3, 0 and -2, iChance ends at 2.
						if (iValueVal >= Convert.ToInt32(chanceBlack)) {
							// Once set, xUmu stays "有" for the rest of the array; it is set only
							// by a square that also counts as a chance.
							if (saizenAlpha == "B2" || saizenAlpha == "B7" || saizenAlpha == "G2" || saizenAlpha == "G7") {
								xUmu = "有";
							}
							iChance++;
						}
					} else {
						if (iValueVal >= Convert.ToInt32(chanceWhite)) {
							if (saizenAlpha == "B2" || saizenAlpha == "B7" || saizenAlpha == "G2" || saizenAlpha == "G7") {
								xUmu = "有";
							}
							iChance++;
						}
					}

					// Strict comparison keeps the lowest index among equal best scores.
					if (iValueVal > iValue) {
						iValue = iValueVal;
						saizen = saizenAlpha;
					}

				}
			}

			vo.saizen = saizen;
			vo.value = iValue.ToString();
			vo.iChance = iChance;
			vo.xUmu = xUmu;
			return vo;
		}

		/// <summary>
		/// 開始時配置
		/// </summary>
		private void contFalse() {
			// Locks every input so settings cannot change mid-run; contTrue undoes exactly these
			// five.
			this.btnKaiseki.Enabled = false;
			this.btnClipBoard.Enabled = false;
			this.txtMoveNum.Enabled = false;
			this.cmbChanceBlack.Enabled = false;
			this.cmbChanceWhite.Enabled = false;
			
		}

		/// <summary>
		/// 終了時配置
		/// </summary>
		private void contTrue() {
			this.btnKaiseki.Enabled = true;
			this.btnClipBoard.Enabled = true;
			this.txtMoveNum.Enabled = true;
			this.cmbChanceBlack.Enabled = true;
			this.cmbChanceWhite.Enabled = true;
		}

		/// <summary>
		/// 前から解析
		/// Runs on a worker thread, so the form's controls are read and written through Invoke.
		/// </summary>
		private void kaiseki() {
			string moveNum = "";
			// Locks the controls and captures the move limit text on the UI thread before any
			// engine work.
			this.Invoke(new MethodInvoker(() => {
				this.contFalse();
				this.txtKifu.Text = "";
				this.txtKifuRedo.Text = gui.kifu;
				moveNum = txtMoveNum.Text;
			}));
			this.kifu = "";
			// Re-read from the main window so each run analyses its current record, not the
			// constructor argument.
			this.kifuRedo = gui.kifu;
			int turn = EdaxConst.TURN_NON;
			int iTurn = 0;
			int maxTurn = 0;
			//黒合計チャンス数
			int blackChance = 0;
			//白合計チャンス数
			int whiteChance = 0;
			//交換黒合計チャンス数
			int blackChanceAft = 0;
			//交換白合計チャンス数
			int whiteChanceAft = 0;

			this.Invoke(new MethodInvoker(() => chartAnalyze.Series.Clear()));
			// Only digits pass, so empty or negative input returns with controls restored and the
			// flag cleared.
			Regex regex = new Regex("^[0-9]+$");
			if (!regex.IsMatch(moveNum)) {
				this.Invoke(new MethodInvoker(this.contTrue));
				this.kaisekiFlg = false;
				return;
			}
			int chanceNum = Convert.ToInt32(moveNum);
			if (chanceNum > 60) {
				this.Invoke(new MethodInvoker(this.contTrue));
				this.kaisekiFlg = false;
				return;
			}
			// The progress bar spans the requested move count, not the record length.
			this.Invoke(new MethodInvoker(() => prog.Maximum = chanceNum));
			
			Series seriesBlack = new Series();
			seriesBlack.ChartType = SeriesChartType.Line;
			seriesBlack.Font = new Font("Microsoft PhagsPa", 8);
			seriesBlack.IsXValueIndexed = false;
			seriesBlack.Color = Color.Blue;
			seriesBlack.YValueType = ChartValueType.Int32;
			seriesBlack.IsVisibleInLegend = false;
			seriesBlack.MarkerStyle = MarkerStyle.Square;
			int tBlack = 1;

			Series seriesWhite = new Series();
			seriesWhite.ChartType = SeriesChartType.Line;
			seriesWhite.Font = new Font("Microsoft PhagsPa", 8);
			seriesWhite.IsXValueIndexed = false;
			seriesWhite.Color = Color.Red;
			seriesWhite.YValueType = ChartValueType.Int32;
			seriesWhite.IsVisibleInLegend = false;
			seriesWhite.MarkerStyle = MarkerStyle.Square;
			int tWhite = 1;
			
			if (kifuRedo.Length > 0) {
				// Two characters per move, e.g. 20 characters give 10 moves.
				maxTurn = kifuRedo.Length / 2;
			}

			this.Invoke(new MethodInvoker(() => listKifu.Items.Clear()));

			//盤面表示
			edaxProcess.newBoard(p);
			edaxProcess.show(p, ref turn, ref kifu, ref flgGameOver);

			this.Invoke(new MethodInvoker(() => listKifu.BeginUpdate()));
			//棋譜を取り出して前から手数までAnalyze(EX)実行
			for (int i = 0; i < maxTurn; i++) {
				if (i >= chanceNum) {
					break;
				}
				// Hints are taken before the recorded move is played, so each row scores the
				// position the move was chosen from.
				string[] hint = edaxProcess.hint(10, p);
				
				// turn comes from this show, before play, so the row is credited to the side that
				// moved; the later show only refreshes flgGameOver through the throwaway iTurn.
				edaxProcess.show(p, ref turn, ref kifu, ref flgGameOver);
				edaxProcess.play(kifuRedo.Substring(i * 2, 2), p);
				kifu += kifuRedo.Substring(i * 2, 2);
				edaxProcess.show(p, ref iTurn, ref kifu, ref flgGameOver);

				
				ListViewItem item = new ListViewItem();
				AnalyzeExVo vo = this.getAnalyzeEx(hint, turn);

				item.Text = (i + 1).ToString();
				item.SubItems.Add(kifuRedo.Substring(i * 2, 2));
				item.SubItems.Add(vo.value);
				item.SubItems.Add(vo.iChance.ToString());
				item.SubItems.Add(vo.xUmu);
				if (turn == EdaxConst.TURN_BLACK) {
					item.SubItems.Add(EdaxConst.STURN_BLACK);
					blackChance += vo.iChance;
					seriesBlack.Points.AddXY(i + 1, vo.iChance);
					tBlack++;
				} else {
					item.SubItems.Add(EdaxConst.STURN_WHITE);
					whiteChance += vo.iChance;
					seriesWhite.Points.AddXY(i + 1, vo.iChance);
					tWhite++;
				}
				this.Invoke(new MethodInvoker(() => {
					listKifu.Items.Add(item);
					prog.Value = i;
				}));
				// Each iteration pauses 50 ms after updating the UI.
				Thread.Sleep(50);
			}

			//それ以降をゲームオーバーになるまで解析を実行
			while (!flgGameOver && maxTurn < chanceNum) {
				ListViewItem item = new ListViewItem();
				string[] hint = edaxProcess.hint(10, p);
				edaxProcess.show(p, ref turn, ref kifu, ref flgGameOver);
				//解析結果の中で一番評価値の高い手を実行し解析を実行＞ゲームオーバーになるまで
				AnalyzeExVo vo = this.getAnalyzeEx(hint, turn);

				edaxProcess.play(vo.saizen, p);
				kifu += vo.saizen;
				edaxProcess.show(p, ref iTurn, ref kifu, ref flgGameOver);

				item.Text = (maxTurn + 1).ToString();
				item.SubItems.Add(vo.saizen);
				item.SubItems.Add(vo.value);
				item.SubItems.Add(vo.iChance.ToString());
				item.SubItems.Add(vo.xUmu);
				if (turn == EdaxConst.TURN_BLACK) {
					item.SubItems.Add(EdaxConst.STURN_BLACK);
					blackChance += vo.iChance;
					// Only moves past the record feed the Aft totals shown in the upper text
					// boxes.
					blackChanceAft += vo.iChance;
					seriesBlack.Points.AddXY(maxTurn + 1, vo.iChance);
					tBlack++;
				} else {
					item.SubItems.Add(EdaxConst.STURN_WHITE);
					whiteChance += vo.iChance;
					whiteChanceAft += vo.iChance;
					seriesWhite.Points.AddXY(maxTurn + 1, vo.iChance);
					tWhite++;

				}
				this.Invoke(new MethodInvoker(() => listKifu.Items.Add(item)));
				Thread.Sleep(50);
				// maxTurn now serves as the running move number.
				maxTurn++;
				this.Invoke(new MethodInvoker(() => prog.Value = maxTurn));
			}
			

			this.Invoke(new MethodInvoker(() => {
				listKifu.EndUpdate();

				//棋譜と平均値を算出
				this.txtKifu.Text = this.kifu;
				this.txtBlackChance.Text = blackChance.ToString();
				this.txtWhiteChance.Text = whiteChance.ToString();
				this.txtBlackChanceAft.Text = blackChanceAft.ToString();
				this.txtWhiteChanceAft.Text = whiteChanceAft.ToString();
				// The divisor counts moves beyond the record for both sides together, e.g. maxTurn
				// 30 with a 10-move record divides by 20.
				double blackAvg = (double)blackChanceAft / (maxTurn - kifuRedo.Length / 2);
				this.txtBlackAvAft.Text = Math.Round(blackAvg, 2).ToString();
				double whiteAvg = (double)whiteChanceAft / (maxTurn - kifuRedo.Length / 2);
				this.txtWhiteAvAft.Text = Math.Round(whiteAvg, 2).ToString();

				// Series are attached only after the loop, so the chart stays empty until the run
				// finishes.
				this.chartAnalyze.Series.Add(seriesBlack);
				this.chartAnalyze.Series.Add(seriesWhite);
				this.contTrue();
			}));
			
			// Rebuilds the engine board at the full original record so it matches the main window
			// again.
			edaxProcess.newBoard(p);
			edaxProcess.show(p, ref turn, ref kifu, ref flgGameOver);
			edaxProcess.play(kifuRedo, p);
			edaxProcess.show(p, ref turn, ref kifu, ref flgGameOver);
			this.Invoke(new MethodInvoker(() => prog.Value = prog.Maximum));
			// Cleared last, after the engine board is restored.
			this.kaisekiFlg = false;
		}

		/// <summary>
		/// 前から解析実行ボタンイベント
		/// </summary>
		private void btnKaiseki_Click(object sender, EventArgs e) {
			// The analysis runs on a plain worker thread. The flag is set before it starts, so the
			// window cannot close before kaiseki's first Invoke.
			this.kaisekiFlg = true;
			Thread thKaiseki = new Thread(kaiseki);
			thKaiseki.Start();
		}

		/// <summary>
		/// リスト選択イベント
		/// </summary>
		private void listKifu_SelectedIndexChanged(object sender, EventArgs e) {
			bool flgOver = false;
			string BlackWhite = "";
			int turn = EdaxConst.TURN_NON;

			if (listKifu.FocusedItem != null) {
				//クリックした棋譜取得
				int prevNum = this.listKifu.FocusedItem.Index + 1;
				string prevKifu = this.kifu.Substring(0, prevNum * 2);

				//盤面リセット
				edaxProcess.newBoard(p);
				edaxProcess.show(p, ref turn, ref BlackWhite, ref flgOver);
				edaxProcess.play(prevKifu, p);

				// All three main-window records are set to the prefix before showBoard redraws it.
				gui.kifu = prevKifu;
				gui.redoKifu = prevKifu;
				gui.undoKifu = prevKifu;

				gui.showBoard();
			}
		}

		/// <summary>
		/// チャンス数をクリップボードへコピー
		/// </summary>
		private void btnClipBoard_Click(object sender, EventArgs e) {
			// Builds one comma-separated line: starting record, black and white Aft totals, then
			// black and white averages.
			StringBuilder sb = new StringBuilder();
			sb.Append(kifuRedo).Append(",").Append(this.txtBlackChanceAft.Text).Append(",").Append(this.txtWhiteChanceAft.Text).Append(",").Append(this.txtBlackAvAft.Text).Append(",").Append(this.txtWhiteAvAft.Text);
			System.Windows.Forms.Clipboard.SetDataObject(sb.ToString());
		}

		/// <summary>
		/// 解析中ウィンドウを閉じるイベントを制御
		/// </summary>
		private void AnalyzeEX_FormClosing(object sender, FormClosingEventArgs e) {
			// The flag is set for the whole run and kaiseki clears it on every return path, so the
			// window cannot close while the engine is mid-replay.
			if (kaisekiFlg) {
				MessageBox.Show("解析中のため閉じれません", "エラー");
				e.Cancel = true;
			}
		}
	}
}
