/*
 * Checks Util's conversions between letter records and digit records, where each square becomes
 * its column index then its row index counted from zero. It also checks how a record is mapped
 * onto its F5 form by one of the four symmetries, and how an opening name is looked up.
 */
using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// Record conversions, the opening transforms and the opening names.
    /// </summary>
    public class UtilTests
    {
        [Fact]
        public void RecordConvertsBetweenLettersAndDigits()
        {
            // A leading space and lowercase are accepted: column f is 5, row 5 is 4, and 4 × 8 + 5
            // gives 37.
            Assert.Equal(37, Util.ConvertKifuToInt(" f5"));
            // F5 gives 54, d3 gives 32 and a8 gives 07, which makes "543207".
            Assert.Equal("543207", Util.ConvertKifuToIntAll("F5d3a8"));
            Assert.Equal("F5D3A8", Util.ConvertKifuToCharAll("543207"));
            // Column 7 and row 0 read as H1.
            Assert.Equal("H1", Util.ConvertKifuToChar("7,0"));
        }

        [Fact]
        public void TheFourOpeningsTransformIntoEachOther()
        {
            string f5 = "F5D6C3D3C4";
            Assert.Equal(f5, Util.convertKifuKaiten(f5, "F5", false));
            // F5 becomes D3 and D6 becomes C5, so this start maps each square (x, y) to (7 − y, 7
            // − x).
            Assert.Equal("D3C5F6F5E6", Util.convertKifuKaiten(f5, "D3", false));
            Assert.Equal("C4E3F6E6F5", Util.convertKifuKaiten(f5, "C4", false));
            Assert.Equal("E6F4C3C4D3", Util.convertKifuKaiten(f5, "E6", false));
            // each transform undoes itself, so a game starting D3, C4 or E6 comes back to F5
            foreach (string start in new[] { "D3", "C4", "E6" })
                Assert.Equal(f5, Util.convertKifuKaiten(Util.convertKifuKaiten(f5, start, false), start, false));
            // An empty record stays empty.
            Assert.Equal("", Util.convertKifuKaiten("", "D3", false));
            // the transposed order is folded onto one form only when asked
            Assert.Equal("F5D6C3D3C4", Util.convertKifuKaiten("F5D6C4D3C3", "F5", true));
            // With the flag set, only the moves after the third are rewritten, here D6E7 becoming
            // F4G5.
            Assert.Equal("F5F6E6F4G5", Util.convertKifuKaiten("F5F6E6D6E7", "F5", true));
        }

        [Fact]
        public void BookNameIsTheLongestMatchInAnyOrientation()
        {
            Assert.Equal("定石名：虎定石", Util.getBookName("F5D6C3D3C4"));
            // The longer matching line wins, and the extra D7 move after it does not stop the
            // match.
            Assert.Equal("定石名：ローズビル", Util.getBookName("F5D6C3D3C4F4C5B3C2D7"));
            Assert.Equal("定石名：ローズビル", Util.getBookName(Util.convertKifuKaiten("F5D6C3D3C4F4C5B3C2", "E6", false)));
            Assert.Equal("定石名：虎定石", Util.getBookName("F5D6C4D3C3"));
            Assert.Equal("定石名：飛出し牛", Util.getBookName("F5F6E6D6E7"));
            // When no opening matches, only the label is returned.
            Assert.Equal("定石名：", Util.getBookName("F5D6"));
            Assert.Equal("定石名：", Util.getBookName(""));
        }
    }
}
