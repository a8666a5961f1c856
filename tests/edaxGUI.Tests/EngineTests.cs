/*
 * Runs a live engine behind the main window and checks hints, the book row, play against the
 * engine, settings, stop and new game. It then hands readHint made-up lines to cover each branch.
 * Settings persist in setting.ini through Settei, so the constructor and Dispose both write the
 * defaults and every test starts and ends alike. Open returns only after the four opening hints
 * are shown, and Hints waits for a given count of scores with the busy label empty, so a test acts
 * only once the engine is idle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>The engine jobs through the window's menus, keys and clicks; readHint's branches.</summary>
    public class EngineTests : IDisposable
    {
        // Each test starts and ends with the default settings in setting.ini.
        public EngineTests() { Dispose(); }

        public void Dispose()
        {
            // The defaults are level 16, 2 cores, 4 hints, randomness 0, depth 30 and book level
            // 24. xUnit makes a new instance for each test and calls Dispose after it, so these
            // values hold before and after every test.
            Settei.setLevel("16"); Settei.setCoreNum("2"); Settei.setHintNum("4");
            Settei.setRandNess("0"); Settei.setDepth("30"); Settei.setBookLevel("24");
        }

        static Label At(Label[] labels, string square) => labels[Util.ConvertKifuToInt(square)];

        /// <summary>Waits until n scores stand on the board and the busy text is gone.</summary>
        static void Hints(edaxGUI gui, int n) => Gui.Until(() => gui.scores.Count(l => l.Text != "") == n && gui.lblEdaxStatus.Text == "");

        static edaxGUI Open()
        {
            edaxGUI gui = Gui.Open();
            // The opening position has four legal moves, so four scores mean the first hints are
            // all in.
            Hints(gui, 4);
            return gui;
        }

        static void Read(edaxGUI gui, string line) => edaxProcess.readHint(Gui.Line(line), gui);

        /// <summary>A search line: depth, score, and from column 52 the move and its line.</summary>
        static string Line(string depth, string score, string move) => (depth.PadLeft(2) + "      " + score).PadRight(52) + (move + " e6 f4").PadRight(27);

        /// <summary>An engine line handed to readHint on a thread of its own, as the process's reader does.</summary>
        static void ReadOnAThread(edaxGUI gui, string line)
        {
            Exception error = null;
            // The error is caught on the reader thread and rethrown here with it inside, so it
            // fails this test.
            Thread reader = new Thread(() =>
            {
                try { edaxProcess.readHint(Gui.Line(line), gui); }
                catch (Exception e) { error = e; }
            });
            reader.Start();
            // The wait goes through Gui.Until rather than Join. readHint's changes to the menu
            // items take place on the window's thread, as checked in
            // ReadHintBookLinesEngineMoveAndGameOver.
            Gui.Until(() => !reader.IsAlive);
            if (error != null) throw new Exception("on the reader thread: " + error, error);
        }

        [Fact]
        public void StartShowsTheBookHints()
        {
            // a hint count that isn't in the menu starts as 4, saved back
            Settei.setHintNum("x");
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                Assert.False(gui.flgFirstLoad);
                Assert.True(Gui.Item(gui, "hint4").Checked);
                Assert.Equal("4", Settei.getHintNum());
                foreach (string square in new[] { "D3", "C4", "F5", "E6" })
                {
                    // Each of the four opening replies is a book move: "(book)" for its depth and
                    // SkyBlue for its score.
                    Assert.Equal("(book)", At(gui.depths, square).Text);
                    Assert.Equal(Color.SkyBlue, At(gui.scores, square).ForeColor);
                }
                Gui.Close(gui);
            });
        }

        [Fact]
        public void ResearchModeShowsTheBestNScores()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                Gui.Item(gui, "hint2").PerformClick();
                // 研究モード starts on: this click turns it off and hides the scores, and the H key
                // turns it back on.
                Gui.Item(gui, "研究モード").PerformClick();
                Assert.False(gui.scores[0].Visible);
                Gui.Key(gui, Keys.H);
                Assert.True(gui.研究モード.Checked && gui.scores[0].Visible);
                Hints(gui, 2);
                Gui.ClickSquare(gui, "F5");
                Hints(gui, 2);
                foreach (int i in Enumerable.Range(0, 64).Where(i => gui.scores[i].Text != ""))
                {
                    // The pattern accepts "(12)" and a space-padded "( 8)".
                    Assert.Matches(@"^\( ?\d+\)$", gui.depths[i].Text);
                    // A score of zero or more colours both labels Lime, a negative one Orange; "+5
                    // " parses despite its trailing space.
                    Color colour = int.Parse(gui.scores[i].Text) >= 0 ? Color.Lime : Color.Orange;
                    Assert.Equal(colour, gui.scores[i].ForeColor);
                    Assert.Equal(colour, gui.depths[i].ForeColor);
                }
                Gui.Close(gui);
            });
        }

        [Fact]
        public void BookRowFollowsTheBoard()
        {
            // A separate engine plays F5 and prints its book statistics before the window opens.
            // This output gives the figures the book row must show in cells 0, 1 and 5.
            Process engine = edaxProcess.createNewProcess();
            engine.StandardInput.WriteLine("play F5\nbook show\nquit");
            string reply = engine.StandardOutput.ReadToEnd();
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                // Turning the book off clears its row; turning it on again refills it.
                Gui.Item(gui, "bookOn").PerformClick();
                Assert.Empty(gui.listBookInfo.Items);
                Gui.Item(gui, "bookOn").PerformClick();
                Gui.Until(() => gui.listBookInfo.Items.Count == 1);
                Gui.ClickSquare(gui, "F5");
                Hints(gui, 3);
                var row = gui.listBookInfo.Items.Cast<ListViewItem>().Single().SubItems;
                Assert.Equal(Regex.Match(reply, @"Stats: (\d+) full").Groups[1].Value, row[0].Text);
                Assert.Equal(Regex.Match(reply, @"Stats: (\d+) incomplete").Groups[1].Value, row[1].Text);
                Assert.Equal(Regex.Match(reply, @"Level: (\d+)").Groups[1].Value, row[5].Text);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void PlayAgainstTheEngineToTheResultBox()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                Button go = Gui.Field<Button>(gui, "btnGo");
                // The engine plays white at level 1. Clearing the messages leaves only the result
                // box for the final check.
                Gui.Item(gui, "level1").PerformClick();
                Gui.Item(gui, "edaxWhite").PerformClick();
                lock (Gui.Messages) Gui.Messages.Clear();
                Gui.ClickSquare(gui, "F5");
                Gui.Until(() => go.Enabled);
                // The engine answers F5 at once: four digits are two moves, and black is to move
                // again.
                Assert.Equal(4, gui.kifu.Length);
                Assert.Equal(EdaxConst.TURN_BLACK, gui.turn);
                while (gui.turn != 0)
                {
                    // The first legal square; on the engine's turn (the player passed) any click.
                    int moves = gui.kifu.Length;
                    // Squares are tried in order A1 … H1, A2 … (i = 10 gives "C2"). The loop stops
                    // as soon as a move is taken, btnGo is disabled or turn is 0.
                    for (int i = 0; i < 64 && gui.kifu.Length == moves && go.Enabled && gui.turn != 0; i++)
                        Gui.ClickSquare(gui, "ABCDEFGH"[i % 8] + (i / 8 + 1).ToString());
                    Gui.Until(() => go.Enabled);
                }
                // When com_turn reaches TURN_NON the game has ended, and the single result message
                // must match the disc counts shown. The engine's side is back on edaxNo.
                Gui.Until(() => gui.com_turn == EdaxConst.TURN_NON);
                int black = int.Parse(gui.lblBlackNum.Text), white = int.Parse(gui.lblWhiteNum.Text);
                Assert.Equal(black > white ? "Black Win!" : white > black ? "White Win!" : "Draw Game!", Gui.Messages.Single());
                Assert.True(gui.edaxNo.Checked && !gui.edaxWhite.Checked);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void SettingsReachEngineAndIniAndComeBack()
        {
            string[] chosen = { "level26", "core4", "hint6", "randness3", "depth20", "bookLevel26" };
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                List<string> sent = Gui.Sent(gui);
                foreach (string item in chosen) Gui.Item(gui, item).PerformClick();
                // The book level item sends the book depth (meant so).
                Assert.Equal(new[] { "level 26", "n 4", "book randomness 4", "book depth 20", "book depth 20" }, sent);
                Assert.Equal(new[] { "26", "4", "6", "4", "20", "26" },
                    new[] { Settei.getLevel(), Settei.getCoreNum(), Settei.getHintNum(), Settei.getRandNess(), Settei.getDepth(), Settei.getBookLevel() });
                Gui.Close(gui);

                // A fresh window reads setting.ini back: the chosen items are checked and the
                // default ones are not.
                gui = Open();
                Assert.All(chosen, item => Assert.True(Gui.Item(gui, item).Checked, item));
                Assert.All(new[] { "level16", "core2", "hint4", "randness1", "depth30", "bookLevel24" }, item => Assert.False(Gui.Item(gui, item).Checked, item));
                Gui.Close(gui);
            });
        }

        [Fact]
        public void CustomLevelChecksOneToSixtyFour()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                List<string> sent = Gui.Sent(gui);
                // 65 is outside 1 to 64, so the click shows the range message and the item's text
                // stays "カスタム(18)".
                Gui.TypeInto("レベル設定", "65");
                Gui.Item(gui, "CustomLevel").PerformClick();
                Assert.Equal("レベルは1～64の数値で入力してください", Gui.Messages.Last());
                Assert.Equal("カスタム(18)", Gui.Item(gui, "CustomLevel").Text);
                Gui.TypeInto("レベル設定", "10");
                // 10 is accepted, sent as "level 10" and saved. After a restart it shows as
                // "カスタム(10)" with the item checked.
                Gui.Item(gui, "CustomLevel").PerformClick();
                Assert.Equal(new[] { "level 18", "level 10" }, sent);
                Assert.Equal("10", Settei.getLevel());
                Gui.Close(gui);

                gui = Open();
                Assert.True(Gui.Item(gui, "CustomLevel").Checked);
                Assert.Equal("カスタム(10)", Gui.Item(gui, "CustomLevel").Text);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void SetboardPositionGoesToTheEngine()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                List<string> sent = Gui.Sent(gui);
                List<string> replies = new List<string>();
                // Engine output is recorded so its last board line can be compared with the
                // window's.
                gui.p.OutputDataReceived += (s, e) => { lock (replies) replies.Add(e.Data); };
                Gui.Item(gui, "setBoard").PerformClick();
                Setboard set = Application.OpenForms.OfType<Setboard>().Single();
                Gui.Field<CheckBox>(set, "chkPutBlack").Checked = true;
                // chkPutBlack puts a black stone on square 3,3. The 64 characters go row by row,
                // so that square is character 27 (3 × 8 + 3), now '*' like the other black stones,
                // and choosing rdoWhite ends the command with "O".
                Gui.Call(set, "boards_click", set.Controls.OfType<PictureBox>().Single(c => c.Text == "3,3"), EventArgs.Empty);
                Gui.Field<RadioButton>(set, "rdoWhite").Checked = true;
                Gui.Field<Button>(set, "btnOK").PerformClick();
                Assert.Equal("setboard ---------------------------**------*O--------------------------- O", sent.Single());

                // 解析 gives hints for white on the new position: C3, E3 and C5.
                Gui.Item(gui, "解析ToolStripMenuItem").PerformClick();
                Hints(gui, 3);
                Assert.All(new[] { "C3", "E3", "C5" }, square => Assert.NotEqual("", At(gui.scores, square).Text));
                Gui.ClickSquare(gui, "E3");
                Hints(gui, 4);
                // After E3, the window's one-line board must equal the engine's last 66-character
                // line, the same length as the setboard position and side.
                lock (replies) Assert.Equal(gui.get1LineString(), replies.Last(l => l != null && l.Length == 66));
                Gui.Close(gui);
            });
        }

        [Fact]
        public void StopButtonAndEscSendStop()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                List<string> sent = Gui.Sent(gui);
                Gui.ClickSquare(gui, "F5");
                // Stop is sent during the search for the reply to F5, and the wait lets that
                // search end before Esc.
                Gui.Item(gui, "stopToolStripMenuItem1").PerformClick();
                Gui.Until(() => gui.lblEdaxStatus.Text == "" && !gui.flgThinking);
                Gui.Item(gui, "edaxBlack").PerformClick();
                // Esc sends the second stop and takes the engine off black, leaving edaxNo
                // checked.
                Gui.Key(gui, Keys.Escape);
                Assert.Equal(2, sent.Count(l => l == "stop"));
                Assert.True(gui.edaxNo.Checked && !gui.edaxBlack.Checked);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void NewGameSendsInit()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                Gui.ClickSquare(gui, "F5");
                Hints(gui, 3);
                List<string> sent = Gui.Sent(gui);
                // New game sends "init", empties kifu and brings back the four book hints, F5
                // among them.
                Gui.Item(gui, "新規対局ToolStripMenuItem").PerformClick();
                Assert.Equal("init", sent[0]);
                Hints(gui, 4);
                Assert.Equal("", gui.kifu);
                Assert.Equal("(book)", At(gui.depths, "F5").Text);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void TheWindowOutlivesItsEngine()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                // The engine is quit and waited for. After Gui.Pump the window is still visible,
                // and the exited process is closed before the window.
                edaxProcess.quit(gui.p);
                gui.p.WaitForExit();
                Gui.Pump(300);
                Assert.True(gui.Visible);
                gui.p.Close();
                gui.Close();
            });
        }

        [Fact]
        public void ReadHintPromptSeparatorAndSearchLines()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                // The separator is 6 dashes, "+", then 72 dashes; the first one sets flgThinking
                // and the busy text, and the second clears both.
                string separator = new string('-', 6) + "+" + new string('-', 72);
                Read(gui, separator);
                Assert.True(gui.flgThinking);
                Assert.StartsWith("EDAXが考え中", gui.lblEdaxStatus.Text);
                // Depth "12" shows "(12)", an empty depth the current level, and "bo" "(book)".
                // "+05" becomes "+5 " while "-12" stays, and the move is read from column 52,
                // lowercase included.
                Read(gui, Line("12", "+05", "C4"));
                Read(gui, Line("", "-12", "D3"));
                Read(gui, Line("bo", "+00", "e6"));
                Read(gui, separator);
                Assert.False(gui.flgThinking);
                Assert.Equal("", gui.lblEdaxStatus.Text);
                string[] squares = { "C4", "D3", "E6" };
                Assert.Equal(new[] { "+5 ", "(12)", "-12", "(" + gui.level + ")", "+0 ", "(book)" },
                    squares.SelectMany(s => new[] { At(gui.scores, s).Text, At(gui.depths, s).Text }));
                Assert.Equal(new[] { Color.Lime, Color.Orange, Color.SkyBlue }, squares.Select(s => At(gui.depths, s).ForeColor));

                gui.flgFirstLoad = true;
                gui.lblEdaxStatus.Text = "Book読み込み中";
                // The ">" prompt during first load clears flgFirstLoad, the busy text and all 128
                // labels.
                Read(gui, ">");
                Assert.False(gui.flgFirstLoad);
                Assert.Equal("", gui.lblEdaxStatus.Text);
                Assert.All(gui.scores.Concat(gui.depths), l => Assert.Equal("", l.Text));
                Gui.Close(gui);
            });
        }

        [Fact]
        public void ReadHintBookLinesEngineMoveAndGameOver()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Open();
                Func<string[]> row = () => Gui.Cells(gui.listBookInfo.Items.Cast<ListViewItem>().Single());
                // One Level line and two Stats lines rebuild the single book row as full,
                // incomplete, win, loss, draw, level. With no games the three percentages stay
                // empty.
                foreach (string line in new[] { "Level: 22", "Stats: 3 full games with 67% win, 0% draw, 33% loss", "Stats: 2 incomplete games" }) Read(gui, line);
                Assert.Equal(new[] { "3", "2", "67%", "33%", "0%", "22" }, row());
                foreach (string line in new[] { "Level: 20", "Stats: 0 full games", "Stats: 0 incomplete games" }) Read(gui, line);
                Assert.Equal(new[] { "0", "0", "", "", "", "20" }, row());

                // CmdEnableFalse disables btnGo; "Edax plays F5" puts F5 on the board (kifu "54",
                // four black discs) and enables btnGo again.
                gui.CmdEnableFalse();
                Read(gui, "Edax plays F5");
                Assert.Equal("54", gui.kifu);
                Assert.Equal("4", gui.lblBlackNum.Text);
                Assert.True(Gui.Field<Button>(gui, "btnGo").Enabled);

                // Opening practice ends on a reply past the allowed loss answered No; the menu
                // items change on the window's thread, not the reader's.
                var threads = new List<bool>();
                foreach (ToolStripMenuItem item in new[] { gui.edaxWhite, gui.edaxNo, gui.bookPlay })
                    item.CheckedChanged += (s, e) => threads.Add(gui.InvokeRequired);
                // Each handler above records InvokeRequired, which is true only for a change made
                // off the window's thread. The engine plays white in opening practice with
                // bookPlayMoveScore 3, and Gui.Answer makes the next message box return No.
                gui.bookPlay.Checked = gui.edaxWhite.Checked = true;
                gui.bookPlayMoveScore = 3;
                Gui.Answer = DialogResult.No;
                // Answer goes back to OK in finally so later boxes are not answered No.
                try { ReadOnAThread(gui, "Edax plays D6"); }
                finally { Gui.Answer = DialogResult.OK; }
                Assert.Equal("5435", gui.kifu);
                Assert.Contains("ミスです", Gui.Messages.Last());
                // Practice has ended: edaxNo is checked, edaxWhite and bookPlay are off, and no
                // change ran off the window's thread.
                Assert.True(gui.edaxNo.Checked && !gui.edaxWhite.Checked && !gui.bookPlay.Checked);
                Assert.DoesNotContain(true, threads);

                // The result box only in a game against the engine, from the disc counts shown.
                lock (Gui.Messages) Gui.Messages.Clear();
                // The engine as white with black ahead gives "Black Win!", as black with white
                // ahead "White Win!", and a tie "Draw Game!"; TURN_NON gives no box. Every case
                // leaves com_turn at TURN_NON.
                var ends = new[] { (EdaxConst.TURN_WHITE, "40", "24"), (EdaxConst.TURN_BLACK, "20", "44"), (EdaxConst.TURN_WHITE, "32", "32"), (EdaxConst.TURN_NON, "40", "24") };
                foreach (var (turn, black, white) in ends)
                {
                    gui.com_turn = turn;
                    gui.lblBlackNum.Text = black;
                    gui.lblWhiteNum.Text = white;
                    Read(gui, "*** Game Over ***");
                    Assert.Equal(EdaxConst.TURN_NON, gui.com_turn);
                }
                Assert.Equal(new[] { "Black Win!", "White Win!", "Draw Game!" }, Gui.Messages);
                Gui.Close(gui);
            });
        }
    }
}
