/*
 * Each test runs in its own new temporary folder, made the working directory, so Settei writes and
 * reads setting.ini there and tests cannot see each other's values. The constructor switches into
 * the folder, and Dispose switches back and deletes it with everything written. The tests cover
 * defaults when nothing is stored, replacing a key, keeping sections apart, and a round trip of a
 * User's record.
 */
using System;
using System.IO;
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// Settei's saving and restoring, through the INI stand-in that replaces KERNEL32.DLL.
    /// </summary>
    public class SetteiTests : IDisposable
    {
        /// <summary>
        /// Read when the field is set, before the constructor changes directory, so Dispose has
        /// somewhere to return to.
        /// </summary>
        readonly string home = Directory.GetCurrentDirectory();
        /// <summary>
        /// The Guid in "N" form makes the folder name unique for each test instance.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "settei-" + Guid.NewGuid().ToString("N"));

        public SetteiTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(home);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingValuesReadAsTheDefaultText()
        {
            Assert.Equal("ありません", Settei.getLevel());
            User none = Settei.getSeiseki("レベル16");
            Assert.Equal(new[] { "0", "0", "0", "0" }, new[] { none.getPoint(), none.getWin(), none.getLoss(), none.getDraw() });
            // Only reading has happened, so the test expects the ini file not to exist yet.
            Assert.False(File.Exists(Path.Combine(dir, "setting.ini")));
        }

        [Fact]
        public void ValuesAreSavedReplacedAndKeptApart()
        {
            Settei.setLevel("16");
            Settei.setHintNum("4");
            Settei.setSize("640,870");
            // Setting the level a second time must replace 16 with 24, not add another entry.
            Settei.setLevel("24");

            Assert.Equal("24", Settei.getLevel());
            Assert.Equal("4", Settei.getHintNum());
            Assert.Equal("640,870", Settei.getSize());
            // The file now exists, but the location was never written, so it still reads as the
            // default text.
            Assert.Equal("ありません", Settei.getLocation());
            string ini = File.ReadAllText(Path.Combine(dir, "setting.ini"));
            Assert.Contains("[GameLevel]", ini);
            Assert.Contains("[WindowSize]", ini);
        }

        [Fact]
        public void SeisekiRoundTripsUnderAJapaneseSection()
        {
            User user = new User();
            user.setUser("レベル16");
            user.setPoint("3");
            user.setWin("2");
            user.setLoss("1");
            user.setDraw("0");
            Settei.setSeiseki(user);

            User read = Settei.getSeiseki("レベル16");
            Assert.Equal(new[] { "3", "2", "1", "0" }, new[] { read.getPoint(), read.getWin(), read.getLoss(), read.getDraw() });
            Assert.Contains("[対戦成績]", File.ReadAllText(Path.Combine(dir, "setting.ini")));
        }
    }
}
