/*
 * Drives opening practice: the bookPlay item shows JyosekiDlg, kept in the window's jyosekiDlg
 * field, whose radio buttons pick the user's colour and whose start button sets the engine to the
 * other side. Tests then wait for the engine's reply by watching the record length and the 対局 menu
 * coming back enabled. Each test closes the window through 終了 in a finally block, so the window is
 * shut even when an assertion fails.
 */
using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// Opening practice: 対局 → 序盤練習 opens JyosekiDlg, which sets the practice going. The
    /// window is closed through 終了.
    /// </summary>
    public class JyosekiDlgTests
    {
        [Fact]
        public void PracticeStartsAndTheEngineRepliesWithItsScoresTaken()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                // The count before practice lets the end check that no message box was opened
                // during it.
                int messages = Gui.Messages.Count;
                try
                {
                    gui.bookPlay.PerformClick();
                    JyosekiDlg dlg = Gui.Field<JyosekiDlg>(gui, "jyosekiDlg");
                    Assert.True(dlg.Visible);
                    Gui.Field<RadioButton>(dlg, "rdoBlack").Checked = true;
                    Gui.Field<NumericUpDown>(dlg, "numCount").Value = 64;
                    // The user takes black and the count is set to 64 before starting.
                    Gui.Field<Button>(dlg, "btnStart").PerformClick();

                    Assert.False(dlg.Visible);
                    // After start the dialog is hidden, practice is checked with its first-move
                    // flag set, and bookPlayCount takes the dialog's number.
                    Assert.True(gui.bookPlay.Checked && gui.bookPlayShokiFlg);
                    Assert.Equal(64, gui.bookPlayCount);
                    Assert.True(gui.edaxWhite.Checked);
                    Assert.False(gui.研究モード.Checked);
                    Assert.Equal(EdaxConst.TURN_WHITE, gui.com_turn);

                    // The user's F5 makes the engine answer; four digits mean two moves, and the
                    // menu being enabled again means the engine has finished.
                    Gui.ClickSquare(gui, "F5");
                    ToolStripMenuItem game = Gui.Item(gui, "対局ToolStripMenuItem");
                    Gui.Until(() => gui.kifu.Length == 4 && game.Enabled);

                    Assert.Equal(EdaxConst.TURN_BLACK, gui.turn);
                    // The first-move flag is cleared once the opening exchange has happened.
                    Assert.False(gui.bookPlayShokiFlg);
                    Assert.True(gui.bookPlay.Checked);
                    // A practice move that follows the book must not raise any message box.
                    Assert.Equal(messages, Gui.Messages.Count);
                }
                finally
                {
                    Gui.Item(gui, "終了ToolStripMenuItem").PerformClick();
                }
            });
        }

        [Fact]
        public void WithTheEngineToMoveStartAsksItToPlay()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                try
                {
                    gui.bookPlay.PerformClick();
                    JyosekiDlg dlg = Gui.Field<JyosekiDlg>(gui, "jyosekiDlg");
                    // The user takes white, so the engine plays black and must move first.
                    Gui.Field<RadioButton>(dlg, "rdoWhite").Checked = true;
                    Gui.Field<Button>(dlg, "btnStart").PerformClick();

                    Assert.True(gui.edaxBlack.Checked);
                    Assert.Equal(EdaxConst.TURN_BLACK, gui.com_turn);
                    ToolStripMenuItem game = Gui.Item(gui, "対局ToolStripMenuItem");
                    // The game menu is disabled right after start, while the engine is thinking.
                    Assert.False(game.Enabled);
                    // Two digits mean the engine's single first move is in the record.
                    Gui.Until(() => gui.kifu.Length == 2 && game.Enabled);
                    Assert.Equal(EdaxConst.TURN_WHITE, gui.turn);
                    Assert.False(gui.bookPlayShokiFlg);
                }
                finally
                {
                    Gui.Item(gui, "終了ToolStripMenuItem").PerformClick();
                }
            });
        }

        [Fact]
        public void CancelAndClosingHideTheSameDialog()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                try
                {
                    // Fetched before its first showing, so later steps can check that this very
                    // instance is reused.
                    JyosekiDlg dlg = Gui.Field<JyosekiDlg>(gui, "jyosekiDlg");
                    gui.bookPlay.PerformClick();
                    // Cancel hides the dialog and unchecks practice.
                    Gui.Field<Button>(dlg, "btnCancel").PerformClick();
                    Assert.False(dlg.Visible);
                    Assert.False(gui.bookPlay.Checked);

                    gui.bookPlay.PerformClick();
                    dlg.Close();
                    // Pumping lets the close messages be handled before checking that the dialog
                    // was hidden, not disposed.
                    Gui.Pump(100);
                    Assert.False(dlg.Visible || dlg.IsDisposed);
                    gui.bookPlay.PerformClick();
                    Assert.True(dlg.Visible);
                }
                finally
                {
                    Gui.Item(gui, "終了ToolStripMenuItem").PerformClick();
                }
            });
        }
    }
}
