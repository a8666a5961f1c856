/*
 * Drives the two record entry dialogs and the record converter from the main window's menu, each
 * test on the UI thread through Gui.Run with a freshly opened window that Gui.Close shuts at the
 * end. Controls are reached by their designer names through Gui.Field, and message boxes are
 * answered on their own, so their texts collect in Gui.Messages, which a test clears just before
 * the step it checks. Check is the shared assertion once either dialog has accepted F5 D6 C3.
 */
using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// Entering a record (棋譜入力, 棋譜を入力数字形式) and the record converter, opened from the menu.
    /// </summary>
    public class InputKifuTests
    {
        // F5 D6 C3 in the two-digit form (file then rank, 0-based)
        const string Record = "543522";

        /// <summary>
        /// Clicks the designer OK button, so the dialog's own checks and its closing or hiding run
        /// as on a user's click.
        /// </summary>
        static void Ok(Form f)
        {
            Gui.Field<Button>(f, "btnOK").PerformClick();
        }

        /// <summary>
        /// The record and the undo record must both hold all three moves; D4 being black shows that
        /// C3 was played on the board and its flip applied, not only stored.
        /// </summary>
        static void Check(edaxGUI gui)
        {
            Assert.Equal(Record, gui.kifu);
            Assert.Equal(Record, gui.undoKifu);
            Assert.Equal(EdaxConst.TURN_BLACK, gui.board.getBoard(2, 2));   // C3
            Assert.Equal(EdaxConst.TURN_BLACK, gui.board.getBoard(3, 3));   // D4 turned by C3
            Assert.Equal(EdaxConst.TURN_WHITE, gui.turn);
        }

        [Fact]
        public void LetterRecordIsLoadedAndWalkedBack()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Gui.Item(gui, "棋譜入力ToolStripMenuItem").PerformClick();
                InputKifu ip = gui.ip;
                // Mixed case is typed on purpose: both lower and upper case letters must be read.
                Gui.Field<TextBox>(ip, "txtKifu").Text = "f5D6c3";
                Ok(ip);
                Check(gui);
                // The letter dialog is disposed after OK, unlike the numbered one, which is only
                // hidden.
                Assert.True(ip.IsDisposed);
                // One step back drops the last two digits: "543522" becomes "5435".
                Gui.Call(gui, "undo_Click", null, System.EventArgs.Empty);
                Assert.Equal("5435", gui.kifu);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void EmptyLetterRecordIsRefused()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Gui.Item(gui, "棋譜入力ToolStripMenuItem").PerformClick();
                // Cleared after the dialog is open, so only the message from OK is counted.
                Gui.Messages.Clear();
                Ok(gui.ip);
                Assert.Equal(new[] { "棋譜を入力してください" }, Gui.Messages);
                Assert.Equal("", gui.kifu);
                // A refused record leaves the dialog alive for another try.
                Assert.False(gui.ip.IsDisposed);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void NumberedSquaresAreLoadedAndTheWindowIsKept()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Gui.Item(gui, "棋譜を入力数字形式ToolStripMenuItem").PerformClick();
                InputKifuNum num = gui.inputKifuGmn;
                // Squares are indexed rank times eight plus file, 0-based: F5 is 4*8+5=37, D6 is
                // 5*8+3=43, C3 is 2*8+2=18.
                TextBox[] squares = Gui.Field<TextBox[]>(num, "squares");
                squares[37].Text = "1";   // F5
                squares[43].Text = "2";   // D6
                squares[18].Text = "3";   // C3
                Ok(num);
                Check(gui);
                Assert.False(num.Visible);
                Gui.Item(gui, "棋譜を入力数字形式ToolStripMenuItem").PerformClick();
                // The menu shows the same hidden instance again instead of making a new one.
                Assert.Same(num, gui.inputKifuGmn);
                Assert.True(num.Visible);
                // Closing only hides the dialog, so it can be reused.
                num.Close();
                Assert.False(num.IsDisposed);
                Assert.False(num.Visible);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void RepeatedOrMissingNumbersAreRefused()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Gui.Item(gui, "棋譜を入力数字形式ToolStripMenuItem").PerformClick();
                TextBox[] squares = Gui.Field<TextBox[]>(gui.inputKifuGmn, "squares");
                Gui.Messages.Clear();
                squares[37].Text = "1";
                squares[43].Text = "1";
                Ok(gui.inputKifuGmn);
                squares[43].Text = "3";
                // The first OK sees move 1 twice; the second sees 1 and 3 with no 2; both are
                // refused and the record stays empty.
                Ok(gui.inputKifuGmn);
                Assert.Equal(new[] { "1手目が重複しています", "2手目がありません" }, Gui.Messages);
                Assert.Equal("", gui.kifu);
                Gui.Close(gui);
            });
        }

        [Fact]
        public void ConverterTurnsARecordToTheChosenFirstMove()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Gui.Item(gui, "棋譜コンバーター起動ToolStripMenuItem").PerformClick();
                Form f = Gui.Field<Form>(gui, "kifuConvert");
                // A record starting at E6 is turned by symmetry to start at D3: E6, F4, C3, C4, D3
                // map to D3, C5, F6, F5, E6.
                Gui.Field<TextBox>(f, "txtKifu").Text = "e6f4c3c4d3";
                Gui.Field<ComboBox>(f, "cmbStart").SelectedItem = "D3";
                Gui.Field<Button>(f, "btnConvert").PerformClick();
                Assert.Equal("D3C5F6F5E6", Gui.Field<TextBox>(f, "txtResult").Text);

                Gui.Messages.Clear();
                // C3 is none of the four allowed first moves, so nothing is converted and a
                // message is shown.
                Gui.Field<TextBox>(f, "txtKifu").Text = "c3d3";
                Gui.Field<Button>(f, "btnConvert").PerformClick();
                Assert.Equal(new[] { "初手がF5,D3,C4,E6の棋譜を入力してください" }, Gui.Messages);
                Gui.Close(gui);
            });
        }
    }
}
