/*
 * Opens the GGF and PGN game files in the Data folder beside the test assembly through the main
 * window's database menu. It checks the game list, loading a game onto the board, and narrowing.
 * Load answers the menu's file dialog through Gui.ChooseFile; Row and Rows read listGames of
 * gui.databaseForm; Open selects a row and calls its double-click handler by name. Narrowing edits
 * the KifuInfo held by the main window, and the database setting item replaces the narrowed window
 * and brings every game back.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// The game database window, opened through the main window's menu from the test GGF and PGN
    /// files in Data/.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void GgfFileOpensThroughTheMenuIntoTheList()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Load(gui, "データベースを読み込むToolStripMenuItem", "games.ggf");

                Assert.True(gui.dataBaseOpenFlg);
                Assert.True(gui.databaseForm.Visible);
                // The cells are black, white, result, date, and the moves joined without
                // separators.
                Assert.Equal(new[] { "alice", "bob", "+10.000", "2020.01.02_10:00:00", "F5D6C3D3C4" }, Row(gui, 0));
                Assert.Equal("F5F6E6F4", Row(gui, 1)[4]);
                Assert.Equal(3, Rows(gui).Count);
                // the file is closed once read: nothing holds it open
                File.Open(DataPath("games.ggf"), FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
                Close(gui);
            });
        }

        [Fact]
        public void PgnFileOpensThroughTheMenuIntoTheListTurnedToStartAtF5()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Load(gui, "データベースを読み込むPGNToolStripMenuItem", "games.txt");

                Assert.Equal(new[] { "alice", "bob", "+16", "2021.05.06_10:00:00", "F5D6C5F6" }, Row(gui, 0));
                Assert.Equal(new[] { "carol", "dave", "-4", "2021.05.07_11:00:00", "F5D6C3" }, Row(gui, 1));
                Assert.Equal(2, Rows(gui).Count);
                Close(gui);
            });
        }

        [Fact]
        public void DoubleClickingAGameLoadsItIntoTheMainWindow()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                // F5 is played first, so loading has to replace the board's moves rather than add
                // to them.
                Gui.ClickSquare(gui, "F5");
                Load(gui, "データベースを読み込むToolStripMenuItem", "games.ggf");
                Open(gui, 1);

                // undoKifu gets the same moves as kifu, and turn is 1.
                Assert.Equal(Util.ConvertKifuToIntAll("F5F6E6F4"), gui.kifu);
                Assert.Equal(gui.kifu, gui.undoKifu);
                Assert.Equal(1, gui.turn);
                Close(gui);
            });
        }

        [Fact]
        public void NarrowingRemovesOtherGamesFromTheSharedListAndDatabaseSettingRestoresThem()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Load(gui, "データベースを読み込むToolStripMenuItem", "games.ggf");
                // The KifuInfo is taken before narrowing, so the checks show narrowing edits this
                // same object.
                KifuInfo shared = gui.kifuInfo;
                Open(gui, 0);
                // With game 0 (F5D6C3D3C4) loaded, the two games starting with those moves stay
                // and F5F6E6F4 goes, both in the shared lists and in the window.
                Gui.Field<Button>(gui.databaseForm, "btnNarrow").PerformClick();

                Assert.Equal(new[] { "F5D6C3D3C4", "F5D6C3D3C4F4" }, shared.kifuList);
                Assert.Equal(new[] { "alice", "eve" }, shared.playerBlackList);
                Assert.Equal("eve", Row(gui, 1)[0]);
                Assert.Equal(2, Rows(gui).Count);

                Form narrowed = gui.databaseForm;
                Gui.Item(gui, "データベース設定ToolStripMenuItem").PerformClick();
                // The setting item disposes the narrowed window and opens a new one; the shared
                // list, the window and mastKifuInfo then hold three games again.
                Assert.True(narrowed.IsDisposed);
                Assert.Equal(3, shared.kifuList.Count);
                Assert.Equal(3, Rows(gui).Count);
                Assert.Equal(3, gui.mastKifuInfo.results.Count);
                Close(gui);
            });
        }

        [Fact]
        public void DatabaseSettingBeforeAnyFileOpensAnEmptyListThatNarrowsNothing()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                // Before any file is read the setting item still opens a window, and narrowing its
                // empty list leaves it shown with no rows.
                Gui.Item(gui, "データベース設定ToolStripMenuItem").PerformClick();
                Gui.Field<Button>(gui.databaseForm, "btnNarrow").PerformClick();

                Assert.True(gui.databaseForm.Visible);
                Assert.Empty(Rows(gui));
                Close(gui);
            });
        }

        /// <summary>Clicks the menu item and chooses the file of Data/ in its file dialog.</summary>
        static void Load(edaxGUI gui, string item, string file)
        {
            Gui.ChooseFile(DataPath(file), () => Gui.Item(gui, item).PerformClick());
        }

        static string DataPath(string file)
        {
            // Data is looked up beside the test assembly, not in the working directory.
            return Path.Combine(Path.GetDirectoryName(typeof(DatabaseTests).Assembly.Location), "Data", file);
        }

        static ListView.ListViewItemCollection Rows(edaxGUI gui)
        {
            return Gui.Field<ListView>(gui.databaseForm, "listGames").Items;
        }

        static string[] Row(edaxGUI gui, int index)
        {
            return Gui.Cells(Rows(gui)[index]);
        }

        /// <summary>Double-clicks a row of the database window.</summary>
        static void Open(edaxGUI gui, int index)
        {
            Rows(gui)[index].Selected = true;
            // Selecting the row first gives the handler a game to load; Gui.Call runs the handler
            // by name in place of a real double-click.
            Gui.Call(gui.databaseForm, "listGames_DoubleClick", gui.databaseForm, System.EventArgs.Empty);
        }

        static void Close(edaxGUI gui)
        {
            // The database window is closed before the main window.
            gui.databaseForm.Close();
            Gui.Close(gui);
        }
    }
}
