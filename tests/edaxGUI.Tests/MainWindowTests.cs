/*
 * Exercises main-window jobs that need only the build: each test runs through With, which opens
 * the window on the UI thread, runs the job and quits unless the job disposed the window. Moves
 * are made by clicking square picture boxes, menu items are found by Name, and keys go straight to
 * the KeyDown handler. Results are read back as the record in letters, the disc counts and turn
 * label, a sample pixel of square images, the clipboard, or the settings file.
 */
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
        /// <summary>
        /// g.kifu holds digit pairs, and this gives letters, such as "543522" becoming "F5D6C3".
        /// </summary>
        static string Record(edaxGUI g) => Util.ConvertKifuToCharAll(g.kifu);
        /// <summary>
        /// Black count, white count and turn text joined by spaces, such as "6 3 白番".
        /// </summary>
        static string Shown(edaxGUI g) => g.lblBlackNum.Text + " " + g.lblWhiteNum.Text + " " + g.lblTurn.Text;
        static void Play(edaxGUI g, params string[] moves) { foreach (string m in moves) Gui.ClickSquare(g, m); }
        /// <summary>
        /// One pixel at (29,29) is enough to tell which disc picture a square shows when compared
        /// with the same pixel of the resource images.
        /// </summary>
        static Color Image(edaxGUI g, string square) =>
            ((Bitmap)Gui.Field<PictureBox[]>(g, "boards")[Util.ConvertKifuToInt(square)].Image).GetPixel(29, 29);

        /// <summary>
        /// The finally block quits unless the job itself already disposed the window.
        /// </summary>
        static void With(Action<edaxGUI> job) => Gui.Run(() =>
        {
            edaxGUI g = Gui.Open();
            try { job(g); }
            finally { if (!g.IsDisposed) Quit(g); }
        });

        // 終了 once the engine has answered, as a user does
        static void Quit(edaxGUI g)
        {
            // Waits for the engine's status to clear, then pumps briefly so replies still pending
            // are handled before 終了.
            Gui.Until(() => g.lblEdaxStatus.Text == "");
            Gui.Pump(100);
            Gui.Item(g, "終了ToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void ClickingSquaresPlaysMoves() => With(g =>
        {
            // A1 is not a legal first move and is ignored, so the record holds only the next four
            // moves.
            Play(g, "A1", "F5", "D6", "C3", "D3");
            // Recording starts only now, so the captured commands are the ones caused by the
            // score-label move: "new", then a replay of the whole record.
            List<string> sent = Gui.Sent(g);
            Gui.Call(g, "scores_Click", g.scores[Util.ConvertKifuToInt("C4")], EventArgs.Empty);
            Assert.Equal("F5D6C3D3C4", Record(g));
            // a move made on a square's score label reaches the engine as a square's does
            Assert.Equal(new[] { "new", "play F5D6C3D3C4" }, sent.Take(2));
            Assert.Equal(new[] { "6 3 白番", "5", "定石名：虎定石" }, new[] { Shown(g), Gui.Field<TextBox>(g, "txtKifuNum").Text, g.lblOtherMessage.Text });
            // The last move, C4, shows the latest-move black picture; D4, flipped earlier, shows
            // the plain black one.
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
            // After C1, black has four discs and white one, and the turn stays with black.
            Assert.Equal("4 1 黒番", Shown(g));
        });

        [Fact]
        public void UndoRedoAndTheMoveNumberWalkTheRecord() => With(g =>
        {
            Play(g, "F5", "D6", "C3");
            // menu buttons by name, keys by key name
            var steps = new[] { "undo", "U", "Left", "R", "Right", "redo", "undofirstToolStripMenuItem", "E", "S", "redoendToolStripMenuItem" }.Select(k =>
            {
                // Names that parse as Keys are pressed; the others are menu item names to click.
                // Select is lazy, so these steps run only when Assert.Equal enumerates them.
                if (Enum.TryParse(k, out Keys key)) Gui.Key(g, key);
                else Gui.Item(g, k).PerformClick();
                return Record(g);
            });
            // U and Left undo, R and Right redo, S goes to the start and E to the end; two undos
            // from "F5D6C3" end at "F5", and the Left after that gives "".
            Assert.Equal(new[] { "F5D6", "F5", "", "F5", "F5D6", "F5D6C3", "", "F5D6C3", "", "F5D6C3" }, steps);

            TextBox box = Gui.Field<TextBox>(g, "txtKifuNum");
            foreach (string typed in new[] { "2", "4", "1x" })
            {
                box.Text = typed;
                Gui.Field<Button>(g, "btnGo").PerformClick();
                // "2" goes to move 2; "4" is past the record's end and "1x" is not a number, so
                // both leave the position unchanged.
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
            foreach (Action a in new Action[] { () => Gui.Item(g, "新規対局ToolStripMenuItem").PerformClick(), () => Gui.Key(g, Keys.Control | Keys.N) })
            {
                Play(g, "F5", "D6");
                a();
                // Record is "" after a new game, so the concatenation leaves only the counts and
                // turn.
                Assert.Equal("2 2 黒番", Record(g) + Shown(g));
            }
        });

        [Fact]
        public void RecordAndOneLineBoardGoToTheClipboard() => With(g =>
        {
            Play(g, "F5", "D6");
            Gui.Item(g, "棋譜を出力ToolStripMenuItem").PerformClick();
            Assert.Equal("F5D6", Clipboard.GetText());
            // The clipboard is overwritten first, so Ctrl+C must write the record again.
            Clipboard.SetText("x");
            Gui.Key(g, Keys.Control | Keys.C);
            Assert.Equal("F5D6", Clipboard.GetText());
            Gui.Item(g, "盤面を出力１ラインToolStripMenuItem").PerformClick();
            // 64 squares, '-' empty, 'O' white and '*' black, then a space and the side to move,
            // black here after two moves.
            Assert.Equal(new string('-', 24) + "---O*------O**-----O----" + new string('-', 16) + " *", Clipboard.GetText());
        });

        [Fact]
        public void SymmetryStepsThroughTheFourOpenings() => With(g =>
        {
            Play(g, "F5", "D6", "C3");
            // Each press steps to the next of the four symmetric records; the fourth press returns
            // to the one played.
            Assert.Equal(new[] { "E6F4C3", "C4E3F6", "D3C5F6", "F5D6C3" }, Enumerable.Range(0, 4).Select(i =>
            {
                Gui.Item(g, "対称変換MenuItem").PerformClick();
                return Record(g);
            }).ToArray());
            Assert.Equal("5 2 白番", Shown(g));
            // After cycling, the latest-move picture is back on C3.
            Assert.Equal(Properties.Resources.nowKuro.GetPixel(29, 29), Image(g, "C3"));

            // the record turned to start at the square typed goes to the clipboard
            Gui.TypeInto("棋譜開始位置", "D3");
            Gui.Call(g, "棋譜を出力対称変換_Click", g, EventArgs.Empty);
            Assert.Equal("D3C5F6", Clipboard.GetText());
        });

        [Fact]
        public void RotationTurnsTheViewByQuarters() => With(g =>
        {
            PictureBox[] boards = Gui.Field<PictureBox[]>(g, "boards");
            Point a1 = boards[0].Location, a8 = boards[56].Location;
            var seen = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                Gui.Item(g, "反転ToolStripMenuItem").PerformClick();
                // boards[0] is A1; after the first quarter turn it stands where A8 stood, and
                // after four turns the label is empty and A1 is back in place.
                seen.Add(Gui.Field<Label>(g, "lblKaiten").Text + boards[0].Location.Equals(i == 0 ? a8 : a1));
            }
            Assert.Equal(new[] { "90度True", "180度False", "270度False", "True" }, seen);
        });

        [Fact]
        public void ScreenshotGoesToTheClipboardAndToAPngOrJpegFile()
        {
            // A fresh folder under the temp path keeps the saved files apart from any other run.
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
                    if (name == null) Gui.Key(g, Keys.Control | Keys.P);
                    else Gui.ChooseFile(Path.Combine(dir, name), () => Gui.Item(g, "SS").PerformClick());
                    Assert.False(Clipboard.ContainsText());
                }
                // No dialog may stay open after the saves and the clipboard copy.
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
            // Cleared so that the about box's text is the only message left.
            lock (Gui.Messages) Gui.Messages.Clear();
            Gui.Item(g, "edaxGUIについてToolStripMenuItem").PerformClick();
            lock (Gui.Messages) Assert.StartsWith("EdaxGUI ver 4.0.9", Assert.Single(Gui.Messages));
        });

        [Fact]
        public void ResizeLaysOutAgainAndEndKeepsTheSizeForTheNextStart()
        {
            // The settings file is saved and written back at the end, since quitting stores the
            // window's size and location in it.
            string ini = File.ReadAllText("setting.ini");
            Gui.Run(() =>
            {
                edaxGUI g = Gui.Open();
                // The engine's process id is kept so the test can wait for that process to be
                // gone.
                int engine = g.p.Id;
                g.SetBounds(40, 30, 1000, 700);
                Gui.Pump(200);
                // 700 - 112 leaves a 588-pixel board of 66-pixel squares
                Assert.Equal(new[] { new Size(588, 588), new Size(66, 66) },
                    new[] { Gui.Field<PictureBox>(g, "picBoard").Size, Gui.Field<PictureBox[]>(g, "boards")[0].Size });
                Quit(g);
                // Waits until the engine process has exited before reading the stored settings.
                Gui.Until(() => !System.Diagnostics.Process.GetProcesses().Any(p => p.Id == engine));
                Assert.True(g.IsDisposed);
                // Size is stored as height then width, location as x then y.
                Assert.Equal("700,1000 40,30", Settei.getSize() + " " + Settei.getLocation());

                g = Gui.Open();
                // A new window starts at the bounds the last one ended with, and its board is laid
                // out for that size.
                Assert.Equal(new Rectangle(40, 30, 1000, 700), g.Bounds);
                Assert.Equal(new Size(588, 588), Gui.Field<PictureBox>(g, "picBoard").Size);
                Quit(g);
            });
            File.WriteAllText("setting.ini", ini);
        }
    }
}
