/*
 * Holds book statistics as strings, each starting empty: win, loss, draw, counts, level.
 */
namespace edaxGUI
{
    public class BookInfo
    {
        public string winPer = "";
        public string lossPer = "";
        public string drawPer = "";
        public string bookNum = "";
        public string bookSolveNum = "";
        public string bookLevel = "";
    }
}
