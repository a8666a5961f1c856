namespace edaxGUI
{
    /// <summary>
    /// Constants shared by the board, the engine readers and the analysis list.
    /// </summary>
    public class EdaxConst
    {
        // Board holds 1 for black, -1 for white and 0 for empty; turn is compared with these.
        public const int TURN_BLACK = 1;
        public const int TURN_WHITE = -1;
        public const int TURN_NON = 0;

        // Setboard's own array.
        public const int EMPTY = 0;
        public const int BLACK = 1;
        public const int WHITE = 2;

        // AnalyzeVo.bookOrPerfect; its default 0 means neither.
        public const int PERFECT = 1;
        public const int BOOK = 2;

        // The colour column of the analysis lists (main window and AnalyzeEX).
        public const string STURN_BLACK = "黒";
        public const string STURN_WHITE = "白";

        // The detail column of the analysis list.
        public const string MSGBOOK = "BOOK";
        public const string MSGPER = "完全読み";
        public const string MISTAKE = "悪手";
        public const string IMPMISTAKE = "悪手の可能性";
        public const string STRONGDES = "強く不同意";
        public const string DESAGREE = "不同意";
    }
}
