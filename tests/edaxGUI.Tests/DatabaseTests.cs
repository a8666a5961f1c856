using System.IO;
using System.Reflection;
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
                Assert.Equal(new[] { "alice", "bob", "+10.000", "2020.01.02_10:00:00", "F5D6C3D3C4" }, Row(gui, 0));
                Assert.Equal("F5F6E6F4", Row(gui, 1)[4]);
                Assert.Equal(3, Rows(gui).Count);
                Close(gui);
            });
        }

        [Fact]
        public void PgnFileOpensThroughTheMenuIntoTheListTurnedToStartAtF5()
        {
            Gui.Run(() =>
            {
                edaxGUI gui = Gui.Open();
                Load(gui, "データベースを読み込むPNGToolStripMenuItem", "games.txt");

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
                Gui.ClickSquare(gui, "F5");
                Load(gui, "データベースを読み込むToolStripMenuItem", "games.ggf");
                Open(gui, 1);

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
                KifuInfo shared = gui.kifuInfo;
                Open(gui, 0);
                Gui.Field<Button>(gui.databaseForm, "btnNarrow").PerformClick();

                Assert.Equal(new[] { "F5D6C3D3C4", "F5D6C3D3C4F4" }, shared.kifuList);
                Assert.Equal(new[] { "alice", "eve" }, shared.playerBlackList);
                Assert.Equal("eve", Row(gui, 1)[0]);
                Assert.Equal(2, Rows(gui).Count);

                Form narrowed = gui.databaseForm;
                Menu(gui, "データベース設定ToolStripMenuItem");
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
                Menu(gui, "データベース設定ToolStripMenuItem");
                Gui.Field<Button>(gui.databaseForm, "btnNarrow").PerformClick();

                Assert.True(gui.databaseForm.Visible);
                Assert.Empty(Rows(gui));
                Close(gui);
            });
        }

        /// <summary>
        /// Clicks the menu item and answers its file dialog as a user does: the path typed into
        /// the file name box and Open pressed.
        /// </summary>
        static void Load(edaxGUI gui, string item, string file)
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(DatabaseTests).Assembly.Location), "Data", file);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "DialogForm") continue;
                    object dialog = Gui.Field<object>(f, "owner");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                    timer.Stop();
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                    return;
                }
            };
            timer.Start();
            Menu(gui, item);
            timer.Dispose();
        }

        /// <summary>
        /// Clicks a menu item of the main window. (Gui.Item finds nothing below the menu bar's top
        /// level under Mono, whose ToolStripItemCollection.Find does not search the drop-downs.)
        /// </summary>
        static void Menu(edaxGUI gui, string item)
        {
            Gui.Field<ToolStripMenuItem>(gui, item).PerformClick();
        }

        static ListView.ListViewItemCollection Rows(edaxGUI gui)
        {
            return Gui.Field<ListView>(gui.databaseForm, "listGames").Items;
        }

        static string[] Row(edaxGUI gui, int index)
        {
            ListViewItem row = Rows(gui)[index];
            string[] cells = new string[row.SubItems.Count];
            for (int i = 0; i < cells.Length; i++) cells[i] = row.SubItems[i].Text;
            return cells;
        }

        /// <summary>Double-clicks a row of the database window.</summary>
        static void Open(edaxGUI gui, int index)
        {
            Rows(gui)[index].Selected = true;
            Gui.Call(gui.databaseForm, "listGames_DoubleClick", gui.databaseForm, System.EventArgs.Empty);
        }

        static void Close(edaxGUI gui)
        {
            gui.databaseForm.Close();
            Gui.Close(gui);
        }
    }
}
