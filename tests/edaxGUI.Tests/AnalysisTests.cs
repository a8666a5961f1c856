/*
 * Drives the main window's after-the-fact analysis and book commands from its menu, then feeds
 * readAnalyze and readBookAnalyze hand-built engine lines. The menu tests capture the commands
 * sent to the engine with Gui.Sent and wait with Gui.Until for the readers to change the window.
 * The reader tests show the hand-off between the two readers: readAnalyze stores records in
 * iAnalyze while edaxMode is "a", and a rejections line moves edaxMode to "ba". readBookAnalyze
 * then, at move 1, fills the list and chart and sets edaxMode back to "".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// 後から解析 and the 学習 jobs from the main window, and the two analysis readers' branches.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>An engine line in the analysis columns: number, move, value, best value, best move.</summary>
        static DataReceivedEventArgs Line(int n, string move, string value, string best, string bestMove, string tail)
        {
            // The number is right-aligned to three characters and every gap is fixed, so each
            // field lands at the same column as long as the fields keep their widths. For example,
            // Line(5, "E6", "+03", "+03", "E6", "") gives "  5", sixteen spaces, then "E6    +03
            // +03     E6".
            string text = n.ToString().PadLeft(3) + new string(' ', 16) + move + "    " + value + "       " + best + "     " + bestMove + tail;
            return Gui.Line(text);
        }

        static string Row(AnalyzeVo v)
        {
            // Joins the seven compared fields with "|", so a record with no best move shows
            // adjacent bars, as in "E6|+3|||完全読み|黒|1".
            return string.Join("|", v.kifu, v.value, v.bestKifu, v.bestValue, v.detail, v.turn, v.bookOrPerfect);
        }

        static void Play(edaxGUI gui, params string[] squares)
        {
            foreach (string square in squares)
            {
                Gui.ClickSquare(gui, square);
                // Waiting for the busy label to empty after each click keeps the next move from
                // being clicked while the engine still answers the previous one.
                Gui.Until(() => gui.lblEdaxStatus.Text == "");
            }
        }

        static string[] Rows(ListView list, int from, int count)
        {
            // Takes count cells from cell index from in each row and joins them with "|";
            // Rows(list, 0, 2) on the first analysis row gives "1|F5".
            return list.Items.Cast<ListViewItem>().Select(i => string.Join("|", Gui.Cells(i).Skip(from).Take(count))).ToArray();
        }

        [Fact]
        public void AnalysisFromTheMenuFillsTheListTheChartTheBoardAndTheClipboard()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                List<string> sent = Gui.Sent(gui);
                // With no moves on the board the menu item sends nothing and leaves azBf null.
                Gui.Item(gui, "後から解析").PerformClick();
                Assert.Empty(sent);
                Assert.Null(gui.azBf);
                Assert.Equal("", gui.lblEdaxStatus.Text);

                Play(gui, "F5", "D6", "C3", "D3", "C4");
                // Clearing here drops the moves' own commands, so only the analysis job's last two
                // lines, "a" and then "book a", are checked.
                sent.Clear();
                Gui.Item(gui, "後から解析").PerformClick();
                Assert.Equal(new[] { "a", "book a" }, sent.Skip(sent.Count - 2));
                Gui.Until(() => gui.edaxMode == "" && gui.listDetail.Items.Count == 5);
                Assert.Equal(new[] { "1|F5", "2|D6", "3|C3", "4|D3", "5|C4" }, Rows(gui.listDetail, 0, 2));
                Assert.Equal(new[] { "黒", "白", "黒", "白", "黒" }, Rows(gui.listDetail, 6, 1));
                Assert.Equal("BOOK", gui.listDetail.Items[0].SubItems[5].Text);
                Assert.Contains(Gui.Field<Chart>(gui.azBf, "chartAnalyze").Series, s => s.Points.Count == 5);

                // Row 2 (D6): the board after move 2, move 3's value on C3.
                gui.listDetail.Items[1].Focused = true;
                // Focusing and then selecting row 2 puts its position on the board. kifu holds two
                // digits per move, column then row counted from zero, so F5 D6 is "5435".
                gui.listDetail.Items[1].Selected = true;
                Assert.Equal("5435", gui.kifu);
                Assert.Equal(gui.listDetail.Items[2].SubItems[2].Text, gui.scores[Util.ConvertKifuToInt("C3")].Text);

                // The first context-menu item copies cells 1 to 4 of every row, comma-separated,
                // with a CRLF after each row.
                gui.listDetail.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(string.Concat(Rows(gui.listDetail, 1, 4).Select(r => r.Replace("|", ",") + "\r\n")), Clipboard.GetText());
                gui.azBf.Close();
                Gui.Close(gui);
            });
        }

        [Fact]
        public void BookStoreNewAndFixFromTheMenu()
        {
            // Any book.txt beside the test binaries is saved and removed so the store starts from
            // no file. The finally block puts the old text back, or deletes the new file if there
            // was none.
            string book = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "book.txt");
            string saved = File.Exists(book) ? File.ReadAllText(book) : null;
            File.Delete(book);
            try
            {
                Gui.Run(() =>
                {
                    edaxGUI gui = Gui.Open();
                    Play(gui, "F5", "D6");
                    // Cell 1 of the book row is the incomplete-game count: 0 before storing, and
                    // awaited as 1 after "book store".
                    Assert.Equal("0", gui.listBookInfo.Items[0].SubItems[1].Text);
                    List<string> sent = Gui.Sent(gui);
                    Gui.Item(gui, "bookStore").PerformClick();
                    Assert.Equal("book store", sent[0]);
                    Gui.Until(() => gui.listBookInfo.Items.Count == 1 && gui.listBookInfo.Items[0].SubItems[1].Text == "1");

                    sent.Clear();
                    Gui.Item(gui, "bookNew").PerformClick();
                    BookNew dialog = Application.OpenForms.OfType<BookNew>().Single();
                    // A level that is not a number makes OK show exactly one message and send
                    // nothing, and the dialog stays open for the second try.
                    Gui.Field<TextBox>(dialog, "txtLevel").Text = "2x";
                    Gui.Messages.Clear();
                    Gui.Field<Button>(dialog, "btnOK").PerformClick();
                    Assert.Single(Gui.Messages);
                    Assert.Empty(sent);
                    Gui.Field<TextBox>(dialog, "txtLevel").Text = "20";
                    Gui.Field<TextBox>(dialog, "txtDepth").Text = "25";
                    Gui.Field<Button>(dialog, "btnOK").PerformClick();
                    Assert.Equal(new[] { "book new 20 25" }, sent);
                    Assert.True(dialog.IsDisposed);

                    Gui.Item(gui, "bookNew").PerformClick();
                    dialog = Application.OpenForms.OfType<BookNew>().Single();
                    // Cancel disposes the dialog without sending; the check below shows only "book
                    // fix" was added.
                    Gui.Field<Button>(dialog, "btnCancel").PerformClick();
                    Assert.True(dialog.IsDisposed);

                    Gui.Item(gui, "bookfix").PerformClick();
                    Assert.Equal(new[] { "book new 20 25", "book fix" }, sent);
                    Gui.Close(gui);
                });
            }
            finally
            {
                if (saved != null) File.WriteAllText(book, saved); else File.Delete(book);
            }
        }

        [Fact]
        public void ForwardAnalysisWorksItsWindowFromItsThreadAndKeepsItOpenMeanwhile()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Process engine = edaxProcess.createNewProcess();
                AnalyzeEX window = new AnalyzeEX(engine, gui.kifu, gui);
                window.Show();
                Gui.Field<TextBox>(window, "txtMoveNum").Text = "2";
                Button start = Gui.Field<Button>(window, "btnKaiseki");
                bool check = Control.CheckForIllegalCrossThreadCalls;
                // With CheckForIllegalCrossThreadCalls on, WinForms throws when a control is
                // touched from a thread other than its own, so the run fails if the job updates
                // the window from its worker. The setting is static for the whole process, which
                // is why the old value is restored in finally.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    start.PerformClick();
                    // Closing while the job runs is refused: the window is not disposed and the
                    // message checked below is shown.
                    window.Close();
                    Assert.False(window.IsDisposed);
                    Gui.Until(() => start.Enabled && !Gui.Field<bool>(window, "kaisekiFlg"));
                }
                finally { Control.CheckForIllegalCrossThreadCalls = check; }
                Assert.Contains("解析中のため閉じれません", Gui.Messages);
                Assert.Equal(2, Gui.Field<ListView>(window, "listKifu").Items.Count);
                window.Close();
                edaxProcess.quit(engine);
                engine.WaitForExit();
                Gui.Close(gui);
            });
        }

        [Fact]
        public void AnalysisLinesAreStoredLastMoveFirstAndRejectionsSwitchToBook()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = new edaxGUI();
                gui.edaxMode = "a";
                // Lines arrive last move first, and records are stored in that order. Lowercase
                // moves are stored uppercase, leading zeros are dropped ("+03" becomes "+3"), and
                // where the move equals the best move (E6 at move 5) the best fields stay empty.
                edaxProcess.readAnalyze(Line(5, "E6", "+03", "+03", "E6", ""), gui);
                edaxProcess.readAnalyze(Line(4, "c3", "-06", "+02", "e6", "  Mistake  @100%"), gui);
                edaxProcess.readAnalyze(Line(3, "C4", "+01", "+05", "e3", "  Possible mistake"), gui);
                edaxProcess.readAnalyze(Line(2, "d6", "-02", "+00", "f4", "  Edax disagrees strongly  @100%"), gui);
                edaxProcess.readAnalyze(Line(1, "F5", "+00", "+01", "d3", "  Edax disagrees  @100%"), gui);

                // Exact values (no "%") are 完全読み; white's values are kept negated.
                Assert.Equal(new[]
                {
                    "E6|+3|||完全読み|黒|1",
                    "C3|+6|E6|-2|悪手|白|0",
                    "C4|+1|E3|+5|悪手の可能性|黒|1",
                    "D6|+2|F4|+0|強く不同意|白|0",
                    "F5|+0|D3|+1|不同意|黒|0",
                }, gui.iAnalyze.Select(Row));

                gui.edaxMode = "";
                // Outside mode "a" a rejections line is ignored. In mode "a" it switches to "ba"
                // without adding a record, so iAnalyze keeps five.
                edaxProcess.readAnalyze(Line(5, "mo", "ves", "ana", "ly", "sed, 4 rejections"), gui);
                Assert.Equal("", gui.edaxMode);
                gui.edaxMode = "a";
                edaxProcess.readAnalyze(Line(5, "mo", "ves", "ana", "ly", "sed, 4 rejections"), gui);
                Assert.Equal("ba", gui.edaxMode);
                Assert.Equal(5, gui.iAnalyze.Count);
                gui.Dispose();
            });
        }

        [Fact]
        public void BookLinesMarkBookValuesAndMove1ShowsTheListAndTheChart()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = new edaxGUI();
                IntPtr handle = gui.Handle;
                gui.edaxMode = "ba";
                // Three records play readAnalyze's output, stored last move first, each with value
                // +9 and best A1, so every field the book lines replace is visible.
                foreach (string kifu in new[] { "C4", "D6", "F5" })
                {
                    gui.iAnalyze.Add(new AnalyzeVo { kifu = kifu, value = "+9", bestKifu = "A1", bestValue = "+9" });
                }
                edaxProcess.readBookAnalyze(Line(3, "C4", "+03", "+01", "E3", "  book"), gui);
                edaxProcess.readBookAnalyze(Line(2, "d6", "-02", "+00", "f4", "  Edax disagrees strongly  book"), gui);
                // Lines for moves 3 and 2 change nothing visible: edaxMode stays "ba" and the list
                // stays empty until the move-1 line arrives.
                Assert.Equal("ba", gui.edaxMode);
                Assert.Equal(0, gui.listDetail.Items.Count);

                edaxProcess.readBookAnalyze(Line(1, "F5", "+00", "+00", "F5", "  book"), gui);

                // A book value better than the best drops the best move; white's values are shown
                // back from white's side.
                Assert.Equal(new[]
                {
                    "1|F5|+0|F5|+0|BOOK|黒",
                    "2|D6|-2|F4|+0|強く不同意|白",
                    "3|C4|+3|||BOOK|黒",
                }, gui.listDetail.Items.Cast<ListViewItem>().Select(i => string.Join("|", Gui.Cells(i))));
                Assert.All(gui.iAnalyze, v => Assert.Equal(EdaxConst.BOOK, v.bookOrPerfect));
                Assert.Equal("", gui.edaxMode);
                Assert.True(gui.azBf.Visible);
                gui.azBf.Close();
                gui.Dispose();
            });
        }
    }
}
