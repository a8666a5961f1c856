using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            string text = n.ToString().PadLeft(3) + new string(' ', 16) + move + "    " + value + "       " + best + "     " + bestMove + tail;
            return (DataReceivedEventArgs)typeof(DataReceivedEventArgs).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0].Invoke(new object[] { text });
        }

        static string Row(AnalyzeVo v)
        {
            return string.Join("|", v.kifu, v.value, v.bestKifu, v.bestValue, v.detail, v.turn, v.bookOrPerfect);
        }

        [Fact]
        public void AnalysisLinesAreStoredLastMoveFirstAndRejectionsSwitchToBook()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = new edaxGUI();
                gui.edaxMode = "a";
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
                foreach (string kifu in new[] { "C4", "D6", "F5" })
                {
                    gui.iAnalyze.Add(new AnalyzeVo { kifu = kifu, value = "+9", bestKifu = "A1", bestValue = "+9" });
                }
                edaxProcess.readBookAnalyze(Line(3, "C4", "+03", "+01", "E3", "  book"), gui);
                edaxProcess.readBookAnalyze(Line(2, "d6", "-02", "+00", "f4", "  Edax disagrees strongly  book"), gui);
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
                }, gui.listDetail.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                Assert.All(gui.iAnalyze, v => Assert.Equal(EdaxConst.BOOK, v.bookOrPerfect));
                Assert.Equal("", gui.edaxMode);
                Assert.True(gui.azBf.Visible);
                gui.azBf.Close();
                gui.Dispose();
            });
        }
    }
}
