using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// Opening practice: 対局 → 序盤練習 opens JyosekiDlg, which sets the practice going.
    /// </summary>
    public class JyosekiDlgTests
    {
        [Fact]
        public void PracticeStartsAndTheEngineRepliesWithItsScoresTaken()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                int messages = Gui.Messages.Count;
                try
                {
                    Gui.Item(gui, "bookPlay").PerformClick();
                    JyosekiDlg dlg = Gui.Field<JyosekiDlg>(gui, "jyosekiDlg");
                    Assert.True(dlg.Visible);
                    Gui.Field<RadioButton>(dlg, "rdoBlack").Checked = true;
                    Gui.Field<NumericUpDown>(dlg, "numCount").Value = 64;
                    Gui.Field<Button>(dlg, "btnStart").PerformClick();

                    Assert.False(dlg.Visible);
                    Assert.True(gui.bookPlay.Checked && gui.bookPlayShokiFlg);
                    Assert.Equal(64, gui.bookPlayCount);
                    Assert.True(gui.edaxWhite.Checked);
                    Assert.False(gui.研究モード.Checked);
                    Assert.Equal(EdaxConst.TURN_WHITE, gui.com_turn);

                    Gui.ClickSquare(gui, "F5");
                    ToolStripMenuItem game = Gui.Field<ToolStripMenuItem>(gui, "対局ToolStripMenuItem");
                    Gui.Until(() => gui.kifu.Length == 4 && game.Enabled);

                    Assert.Equal(EdaxConst.TURN_BLACK, gui.turn);
                    Assert.False(gui.bookPlayShokiFlg);
                    Assert.True(gui.bookPlay.Checked);
                    Assert.Equal(messages, Gui.Messages.Count);
                }
                finally
                {
                    Gui.Close(gui);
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
                    JyosekiDlg dlg = Gui.Field<JyosekiDlg>(gui, "jyosekiDlg");
                    Gui.Item(gui, "bookPlay").PerformClick();
                    Gui.Field<Button>(dlg, "btnCancel").PerformClick();
                    Assert.False(dlg.Visible);
                    Assert.False(gui.bookPlay.Checked);

                    Gui.Item(gui, "bookPlay").PerformClick();
                    dlg.Close();
                    Gui.Pump(100);
                    Assert.False(dlg.Visible || dlg.IsDisposed);
                    Gui.Item(gui, "bookPlay").PerformClick();
                    Assert.True(dlg.Visible);
                }
                finally
                {
                    Gui.Close(gui);
                }
            });
        }
    }
}
