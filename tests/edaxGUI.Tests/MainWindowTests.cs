using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>The main window's jobs that need only the build, through its menus, buttons and keys.</summary>
    public class MainWindowTests
    {
        static string Record(edaxGUI g) => Util.ConvertKifuToCharAll(g.kifu);
        static string Shown(edaxGUI g) => g.lblBlackNum.Text + " " + g.lblWhiteNum.Text + " " + g.lblTurn.Text;
        static void Play(edaxGUI g, params string[] moves) { foreach (string m in moves) Gui.ClickSquare(g, m); }
        static void Key(edaxGUI g, Keys key) => Gui.Call(g, "edaxGUI_KeyDown", g, new KeyEventArgs(key));
        static void Menu(edaxGUI g, string name) => Gui.Item(g, name).PerformClick();
        static Color Image(edaxGUI g, string square) =>
            ((Bitmap)Gui.Field<PictureBox[]>(g, "boards")[Util.ConvertKifuToInt(square)].Image).GetPixel(29, 29);

        static void With(Action<edaxGUI> job) => Gui.Run(() =>
        {
            edaxGUI g = Gui.Open();
            try { job(g); }
            finally { if (!g.IsDisposed) Quit(g); }
        });

        // 終了 once the engine has answered, as a user does
        static void Quit(edaxGUI g)
        {
            Gui.Until(() => g.lblEdaxStatus.Text == "");
            Gui.Pump(100);
            Menu(g, "終了ToolStripMenuItem");
        }

        [Fact]
        public void ClickingSquaresPlaysMoves() => With(g =>
        {
            Play(g, "A1", "F5", "D6", "C3", "D3");
            Gui.Call(g, "scores_Click", g.scores[Util.ConvertKifuToInt("C4")], EventArgs.Empty);
            Assert.Equal("F5D6C3D3C4", Record(g));
            Assert.Equal(new[] { "6 3 白番", "5", "定石名：虎定石" }, new[] { Shown(g), Gui.Field<TextBox>(g, "txtKifuNum").Text, g.lblOtherMessage.Text });
            Assert.Equal(Properties.Resources.nowKuro.GetPixel(29, 29), Image(g, "C4"));
            Assert.Equal(Properties.Resources.kuro.GetPixel(29, 29), Image(g, "D4"));

            // black takes B1 with C1; white has no move, so black moves again
            g.board.reset(new string('-', 64));
            g.board.setBoard(0, 0, 1);
            g.board.setBoard(0, 1, -1);
            g.board.setBoard(7, 0, 1);
            g.board.setBoard(7, 1, -1);
            g.turn = EdaxConst.TURN_BLACK;
            Play(g, "C1");
            Assert.Equal("4 1 黒番", Shown(g));
        });

        [Fact]
        public void UndoRedoAndTheMoveNumberWalkTheRecord() => With(g =>
        {
            Play(g, "F5", "D6", "C3");
            // menu buttons by name, keys by key name
            var steps = new[] { "undo", "U", "Left", "R", "Right", "redo", "undofirstToolStripMenuItem", "E", "S", "redoendToolStripMenuItem" }.Select(k =>
            {
                if (Enum.TryParse(k, out Keys key)) Key(g, key);
                else Menu(g, k);
                return Record(g);
            });
            Assert.Equal(new[] { "F5D6", "F5", "", "F5", "F5D6", "F5D6C3", "", "F5D6C3", "", "F5D6C3" }, steps);

            TextBox box = Gui.Field<TextBox>(g, "txtKifuNum");
            foreach (string typed in new[] { "2", "4", "1x" })
            {
                box.Text = typed;
                Gui.Field<Button>(g, "btnGo").PerformClick();
                Assert.Equal("F5D6 3 3 黒番", Record(g) + " " + Shown(g));
            }
            // typing takes digits and Backspace only
            Assert.Equal(new[] { false, true, false }, "3a\b".Select(c =>
            {
                var e = new KeyPressEventArgs(c);
                Gui.Call(g, "txtKifuNum_KeyPress", box, e);
                return e.Handled;
            }));
        });

        [Fact]
        public void NewGameFromTheMenuAndCtrlN() => With(g =>
        {
            foreach (Action a in new Action[] { () => Menu(g, "新規対局ToolStripMenuItem"), () => Key(g, Keys.Control | Keys.N) })
            {
                Play(g, "F5", "D6");
                a();
                Assert.Equal("2 2 黒番", Record(g) + Shown(g));
            }
        });

        [Fact]
        public void RecordAndOneLineBoardGoToTheClipboard() => With(g =>
        {
            Play(g, "F5", "D6");
            Menu(g, "棋譜を出力ToolStripMenuItem");
            Assert.Equal("F5D6", Clipboard.GetText());
            Clipboard.SetText("x");
            Key(g, Keys.Control | Keys.C);
            Assert.Equal("F5D6", Clipboard.GetText());
            Menu(g, "盤面を出力１ラインToolStripMenuItem");
            Assert.Equal(new string('-', 24) + "---O*------O**-----O----" + new string('-', 16) + " *", Clipboard.GetText());
        });

        [Fact]
        public void SymmetryStepsThroughTheFourOpenings() => With(g =>
        {
            Play(g, "F5", "D6", "C3");
            Assert.Equal(new[] { "E6F4C3", "C4E3F6", "D3C5F6", "F5D6C3" }, Enumerable.Range(0, 4).Select(i =>
            {
                Menu(g, "対称変換MenuItem");
                return Record(g);
            }).ToArray());
            Assert.Equal("5 2 白番", Shown(g));
            Assert.Equal(Properties.Resources.nowKuro.GetPixel(29, 29), Image(g, "C3"));
        });

        [Fact]
        public void RotationTurnsTheViewByQuarters() => With(g =>
        {
            PictureBox[] boards = Gui.Field<PictureBox[]>(g, "boards");
            Point a1 = boards[0].Location, a8 = boards[56].Location;
            var seen = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                Menu(g, "反転ToolStripMenuItem");
                seen.Add(Gui.Field<Label>(g, "lblKaiten").Text + boards[0].Location.Equals(i == 0 ? a8 : a1));
            }
            Assert.Equal(new[] { "90度True", "180度False", "270度False", "True" }, seen);
        });

        [Fact]
        public void ScreenshotGoesToTheClipboardAndToAPngOrJpegFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Size board = Size.Empty;
            With(g =>
            {
                board = Gui.Field<PictureBox>(g, "picBoard").Size;
                int forms = Application.OpenForms.Count;
                // Mono's clipboard gives no image back in-process: the text there is seen replaced
                foreach (string name in new[] { "b.png", "b.jpg", null })
                {
                    Clipboard.SetText("x");
                    if (name == null) Key(g, Keys.Control | Keys.P);
                    else
                    {
                        // types the file into the save dialog and presses Save
                        Timer t = new Timer { Interval = 100 };
                        t.Tick += (s, e) =>
                        {
                            Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "スクリーンショットを保存する");
                            if (d == null) return;
                            t.Dispose();
                            Button save = d.Controls.OfType<Button>().First(b => b.Text == "Save");
                            d.Controls.OfType<ComboBox>().First(c => c.Top == save.Top).Text = Path.Combine(dir, name);
                            save.PerformClick();
                        };
                        t.Start();
                        Menu(g, "SS");
                    }
                    Assert.False(Clipboard.ContainsText());
                }
                Assert.Equal(forms, Application.OpenForms.Count);
            });
            using (Image png = System.Drawing.Image.FromFile(Path.Combine(dir, "b.png")))
            using (Image jpg = System.Drawing.Image.FromFile(Path.Combine(dir, "b.jpg")))
                Assert.Equal(new object[] { ImageFormat.Png, board, ImageFormat.Jpeg, board }, new object[] { png.RawFormat, png.Size, jpg.RawFormat, jpg.Size });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AboutBoxShowsTheVersion() => With(g =>
        {
            lock (Gui.Messages) Gui.Messages.Clear();
            Menu(g, "edaxGUIについてToolStripMenuItem");
            lock (Gui.Messages) Assert.StartsWith("EdaxGUI ver 4.0.9", Assert.Single(Gui.Messages));
        });

        [Fact]
        public void ResizeLaysOutAgainAndEndKeepsTheSizeForTheNextStart()
        {
            string ini = File.ReadAllText("setting.ini");
            Gui.Run(() =>
            {
                edaxGUI g = Gui.Open();
                int engine = g.p.Id;
                g.SetBounds(40, 30, 1000, 700);
                Gui.Pump(200);
                // 700 - 112 leaves a 588-pixel board of 66-pixel squares
                Assert.Equal(new[] { new Size(588, 588), new Size(66, 66) },
                    new[] { Gui.Field<PictureBox>(g, "picBoard").Size, Gui.Field<PictureBox[]>(g, "boards")[0].Size });
                Quit(g);
                Gui.Until(() => !System.Diagnostics.Process.GetProcesses().Any(p => p.Id == engine));
                Assert.True(g.IsDisposed);
                Assert.Equal("700,1000 40,30", Settei.getSize() + " " + Settei.getLocation());

                g = Gui.Open();
                Assert.Equal(new Rectangle(40, 30, 1000, 700), g.Bounds);
                Assert.Equal(new Size(588, 588), Gui.Field<PictureBox>(g, "picBoard").Size);
                Quit(g);
            });
            File.WriteAllText("setting.ini", ini);
        }
    }
}
