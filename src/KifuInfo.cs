using System.Collections.Generic;

namespace edaxGUI
{
    /// <summary>
    /// The games of a database file: the five lists run in parallel, one entry per game.
    /// </summary>
    public class KifuInfo
    {
        public List<string> kifuList = new List<string>();
        public List<string> playerBlackList = new List<string>();
        public List<string> playerWhiteList = new List<string>();
        public List<string> gameTime = new List<string>();
        public List<string> results = new List<string>();

        public void Clear()
        {
            kifuList.Clear();
            playerBlackList.Clear();
            playerWhiteList.Clear();
            gameTime.Clear();
            results.Clear();
        }
    }
}
