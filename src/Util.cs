/*
 * Converts move records for an 8x8 board between notations and orientations, and reads game
 * records from files. A move is two characters: a column letter A-H and a row digit 1-8. The
 * numeric forms use the digits 0-7 for both axes, or a square index of 0-63. The GGF reader takes
 * one game per line. The PGN reader splits the file into per-game line groups, parses each group
 * through BunsekiData and turns it so it starts at F5 with startF5. Both readers append one entry
 * per game to each of KifuInfo's parallel lists. convertKifuKaiten turns a record so its first
 * move becomes F5, and getBookName relies on that before looking up an opening name by the longest
 * matching move prefix.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace edaxGUI
{
    /// <summary>
    /// All members are static and keep no fields. The only state shared between calls is the file
    /// bookPrac.dat, which savePlayBookPrac appends to and readPlayBookPrac scans.
    /// </summary>
    public class Util
    {



        /// <summary>
        /// 小数指定桁数切り捨て
        /// </summary>
        /// <param name="dValue">丸め対象の数</param>
        /// <param name="iDigits">小数点以下の桁数</param>
        /// <returns>指定桁数で切り捨てされた値</returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            // The scale factor is 10 to the power of iDigits; for example, iDigits 2 gives 100.
            double dCoef = System.Math.Pow(10, iDigits);

            // Floor for positives and Ceiling otherwise, so the value is always cut toward zero.
            // For 3.14159 with 2 digits, floor(314.159) = 314, giving 3.14. For -3.14159,
            // ceiling(-314.159) = -314, giving -3.14. Zero takes the Ceiling path and stays 0.
            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                                System.Math.Ceiling(dValue * dCoef) / dCoef;
        }
        //棋譜の文字列変換
        public static int ConvertKifuToInt(string kifu)
        {
            // Upper-casing and trimming first lets " f5" and "F5" read the same. Only the first
            // two characters after trimming are used, and fewer than two makes Substring throw.
            kifu = kifu.ToUpper();
            kifu = kifu.Trim();
            string column = kifu.Substring(0, 1);
            string num = kifu.Substring(1, 1);
            // Maps the column letter to a digit 0-7. A character outside A-H is left as it is, and
            // Convert.ToInt32 below then throws a FormatException.
            switch (column)
            {
                case "A":
                    column = "0";
                    break;
                case "B":
                    column = "1";
                    break;
                case "C":
                    column = "2";
                    break;
                case "D":
                    column = "3";
                    break;
                case "E":
                    column = "4";
                    break;
                case "F":
                    column = "5";
                    break;
                case "G":
                    column = "6";
                    break;
                case "H":
                    column = "7";
                    break;
            }
            // Gives a row-major square index 0-63: (row - 1) * 8 + column. For "F5" that is (5 -
            // 1) * 8 + 5 = 37; "A1" gives 0 and "H8" gives 63.
            int ret = (Convert.ToInt32(num) - 1) * 8 + Convert.ToInt32(column);

            return ret;
        }
        //棋譜の文字列変換
        public static string ConvertKifuToIntAll(string kifu)
        {
            // Uses the same normalization as ConvertKifuToInt, so lower-case records and records
            // with surrounding spaces are accepted.
            kifu = kifu.ToUpper();
            kifu = kifu.Trim();

            StringBuilder new_kifu = new StringBuilder();
            // Walks the record two characters at a time; with an odd length the last lone
            // character is dropped by the integer division.
            for (int i = 0; i < kifu.Length / 2; i++)
            {
                string column = kifu.Substring(i * 2, 1);
                string num = kifu.Substring(i * 2 + 1, 1);

                // Column letters A-H become 0-7. Any other character is copied through unchanged.
                switch (column)
                {
                    case "A":
                        column = "0";
                        break;
                    case "B":
                        column = "1";
                        break;
                    case "C":
                        column = "2";
                        break;
                    case "D":
                        column = "3";
                        break;
                    case "E":
                        column = "4";
                        break;
                    case "F":
                        column = "5";
                        break;
                    case "G":
                        column = "6";
                        break;
                    case "H":
                        column = "7";
                        break;
                }
                // Row digits 1-8 are shifted down to 0-7, so both halves of a move share the same
                // zero-based range.
                switch (num)
                {
                    case "1":
                        num = "0";
                        break;
                    case "2":
                        num = "1";
                        break;
                    case "3":
                        num = "2";
                        break;
                    case "4":
                        num = "3";
                        break;
                    case "5":
                        num = "4";
                        break;
                    case "6":
                        num = "5";
                        break;
                    case "7":
                        num = "6";
                        break;
                    case "8":
                        num = "7";
                        break;
                }
                // Example: "F5D6" becomes "5435". ConvertKifuToCharAll reverses this.
                new_kifu.Append(column + num);
            }
            return new_kifu.ToString();
        }
        //棋譜の文字列変換
        public static string ConvertKifuToCharAll(string kifu)
        {
            // There is no upper-casing or trimming here, because the input is expected to hold the
            // digits produced by ConvertKifuToIntAll.
            StringBuilder new_kifu = new StringBuilder();
            // Each digit pair is mapped back to letter and row. For example, "5435" gives "F5D6".
            // Unmatched characters pass through unchanged.
            for (int i = 0; i < kifu.Length / 2; i++)
            {
                string column = kifu.Substring(i * 2, 1);
                string num = kifu.Substring(i * 2 + 1, 1);
                switch (column)
                {
                    case "0":
                        column = "A";
                        break;
                    case "1":
                        column = "B";
                        break;
                    case "2":
                        column = "C";
                        break;
                    case "3":
                        column = "D";
                        break;
                    case "4":
                        column = "E";
                        break;
                    case "5":
                        column = "F";
                        break;
                    case "6":
                        column = "G";
                        break;
                    case "7":
                        column = "H";
                        break;
                }
                switch (num)
                {
                    case "0":
                        num = "1";
                        break;
                    case "1":
                        num = "2";
                        break;
                    case "2":
                        num = "3";
                        break;
                    case "3":
                        num = "4";
                        break;
                    case "4":
                        num = "5";
                        break;
                    case "5":
                        num = "6";
                        break;
                    case "6":
                        num = "7";
                        break;
                    case "7":
                        num = "8";
                        break;
                }
                new_kifu.Append(column + num);
            }
            return new_kifu.ToString();
        }
        //単文字の置き換え
        public static string ConvertKifuToChar(string kifu)
        {
            // Reads the column from index 0 and the row from index 2, skipping the character at
            // index 1. The input therefore needs at least three characters.
            string column = kifu.Substring(0, 1);
            string num = kifu.Substring(2, 1);

            switch (column)
            {
                case "0":
                    column = "A";
                    break;
                case "1":
                    column = "B";
                    break;
                case "2":
                    column = "C";
                    break;
                case "3":
                    column = "D";
                    break;
                case "4":
                    column = "E";
                    break;
                case "5":
                    column = "F";
                    break;
                case "6":
                    column = "G";
                    break;
                case "7":
                    column = "H";
                    break;
            }
            switch (num)
            {
                case "0":
                    num = "1";
                    break;
                case "1":
                    num = "2";
                    break;
                case "2":
                    num = "3";
                    break;
                case "3":
                    num = "4";
                    break;
                case "4":
                    num = "5";
                    break;
                case "5":
                    num = "6";
                    break;
                case "6":
                    num = "7";
                    break;
                case "7":
                    num = "8";
                    break;
            }

            // Example: an input whose first character is 5 and third is 4 returns "F5".
            return (column + num);
        }
        //GGF棋譜ファイルの読み込み
        public static KifuInfo makeKifuInfo(string fileGGFName)
        {

            using StreamReader sr = new StreamReader(fileGGFName);
            // strLine is cut down after each tag is found, so a single line is consumed from left
            // to right by all the searches below.
            string strLine = "";
            //棋譜情報
            KifuInfo kifuInfo = new KifuInfo();
            //検索位置
            int idx = 0;
            //終端位置
            int idx2 = 0;
            // Each line of the file is one game. Each pass adds exactly one entry to gameTime,
            // playerBlackList, playerWhiteList, results and kifuList, which keeps the same index
            // pointing at the same game in all five lists.
            while (!sr.EndOfStream)
            {
                strLine = sr.ReadLine();
                //日時格納↓

                idx = strLine.IndexOf("]DT[");
                // Cutting after the tag means later searches only look past it. So the tags must
                // appear in the order DT, PB, PW, RE, and the move scan then starts after RE.
                strLine = strLine.Substring(idx + 4);
                idx2 = strLine.IndexOf("]");
                string gameDate = strLine.Substring(0, idx2);
                // The ".JST" text is removed from the date value before storing it.
                gameDate = gameDate.Replace(".JST", "");

                kifuInfo.gameTime.Add(gameDate);
                //黒者名取得
                idx = strLine.IndexOf("]PB[");
                strLine = strLine.Substring(idx + 4);
                idx2 = strLine.IndexOf("]");
                string blackName = strLine.Substring(0, idx2);
                kifuInfo.playerBlackList.Add(blackName);
                //白者名取得
                idx = strLine.IndexOf("]PW[");
                strLine = strLine.Substring(idx + 4);
                idx2 = strLine.IndexOf("]");
                string whiteName = strLine.Substring(0, idx2);
                kifuInfo.playerWhiteList.Add(whiteName);
                //結果格納
                idx = strLine.IndexOf("]RE[");
                strLine = strLine.Substring(idx + 4);
                idx2 = strLine.IndexOf("]");
                string strResult = strLine.Substring(0, idx2);
                kifuInfo.results.Add(strResult);

                //棋譜情報格納↓
                idx = 0;
                StringBuilder kifu = new StringBuilder("");

                //初期化
                idx2 = 0;
                // Collects the moves one at a time until neither a black nor a white move tag
                // remains in the rest of the line.
                while (idx != -1)
                {
                    // Both colours are searched on each pass and the earlier match is taken, so
                    // moves are kept in their order in the line whatever colour played them.
                    int idx3 = strLine.IndexOf("]B[");
                    int idx4 = strLine.IndexOf("]W[");
                    if (idx3 == -1 && idx4 != -1)
                    {
                        idx = idx4;
                    }
                    else if (idx3 != -1 && idx4 == -1)
                    {
                        idx = idx3;
                    }
                    else
                    {
                        // Neither tag is left, so idx becomes -1 and the loop ends at the check
                        // below.
                        if (idx3 == -1 && idx4 == -1)
                        {
                            idx = -1;
                        }
                        //黒
                        else if (idx3 < idx4)
                        {
                            idx = idx3;
                        }
                        //白
                        else if (idx3 > idx4)
                        {
                            idx = idx4;
                        }
                    }
                    string buff = "";
                    if (idx == -1)
                    {
                        break;
                    }
                    else
                    {
                        // The two characters after "]B[" or "]W[" are the square, such as "f5".
                        // They are upper-cased so the record matches the letter cases used
                        // elsewhere.
                        buff = strLine.Substring(idx + 3, 2);
                        buff = buff.ToUpper();

                        // Pass entries written as PA are left out, so the record holds only
                        // squares at two characters per move.
                        if(buff != "PA")
                        {
                            kifu.Append(buff);
                        }
                        

                        // Moves the start past the tag just used, so the next search finds the
                        // following move and not the same one again.
                        strLine = strLine.Substring(idx + 3);
                    }
                }
                // All moves of the game are joined without separators, for example "F5D6C3".
                kifuInfo.kifuList.Add(kifu.ToString());
            }
            return kifuInfo;
        }

        /// <summary>
        /// kifuLength is the length of the move string, at two characters per move. So 64 -
        /// kifuLength / 2 - 4 is the number of empty squares: the 64 squares minus the moves played
        /// minus the 4 filled at the start. For 80 characters that is 64 - 40 - 4 = 20. The method
        /// returns true when this count is at or below a limit set by level.
        /// </summary>
        public static bool getFlgMovePerfect(int level,int kifuLength)
        {
            //読み残り深さ
            int remainingDepth = 64 - kifuLength / 2 - 4;


            bool flgMovePerfect = false;

            // For levels up to 10 the limit is twice the level. At level 8 the limit is 16, so 20
            // empty squares gives false and 16 gives true.
            if (level <= 10)
            {

                if (remainingDepth <= 2 * level)
                {
                    return true;
                }
            }
            else if (level <= 12)
            {
                // Levels 11 to 18 share a limit of 21; the two branches for this range test the
                // same value.
                if (remainingDepth <= 21)
                {
                    return true;
                }
            }
            else if (level <= 18)
            {
                if (remainingDepth <= 21)
                {
                    return true;
                }
            }
            else if (level <= 21)
            {
                // Levels 19 to 24 share a limit of 24.
                if (remainingDepth <= 24)
                {
                    return true;
                }
            }
            else if (level <= 24)
            {
                if (remainingDepth <= 24)
                {
                    return true;
                }
            }
            else if (level <= 27)
            {
                // Levels 25 to 29 share a limit of 27.
                if (remainingDepth <= 27)
                {
                    return true;
                }
            }
            else if (level < 30)
            {
                if (remainingDepth <= 27)
                {
                    return true;
                }
            }
            else if (level <= 31)
            {
                // Levels 30 to 35 share a limit of 30.
                if (remainingDepth <= 30)
                {
                    return true;
                }
            }
            else if (level <= 33)
            {
                if (remainingDepth <= 30)
                {               
                    return true;
                }
            }
            else if (level <= 35)
            {
                if (remainingDepth <= 30)
                {
                    return true;
                }
            }
            // Reached when the limit is not met, or when the level is above 35. flgMovePerfect is
            // never set, so this always returns false.
            return flgMovePerfect;
        }

        public static KifuInfo makeKifuInfoPGN(string filePGNName)
        {

            using StreamReader sr = new StreamReader(filePGNName);
            bool eofFlg = false;
            //初期化
            string strLine = sr.ReadLine();

            //棋譜情報
            KifuInfo kifuInfo = new KifuInfo();
            // One line has already been read and ignored before this loop; it is taken as the
            // first game's Event header. That matches later games, whose Event line is consumed by
            // the break below, so the counter i always starts on the line after an Event header.
            while (!eofFlg) {

                // A fresh record per game, so the fields and the move text from one game never
                // carry into the next.
                KifuOneInfo kifuOneInfo = new KifuOneInfo();

                // i numbers the lines after the Event header from 1 to 18. BunsekiData uses it to
                // know which field a line holds: 1 Site, 2 Date, 4 Black, 5 White, 6 Result, 7
                // Time, and 12 to 16 moves. Other numbers are ignored.
                for (int i = 1; i < 19; i++)
                {
                    strLine = sr.ReadLine();
                    // ReadLine returns null at the end of the file. The current record is still
                    // checked and stored below before the outer loop stops.
                    if (strLine == null)
                    {
                        eofFlg = true;
                        break;
                    }


                    if (i > 11 && strLine.IndexOf("[Event \"") != -1)
                    {
                        i = 18;
                        break;
                    }
                    BunsekiData(kifuOneInfo, strLine, i);
                }
                // Records without any move text are skipped, such as a final empty read at the end
                // of the file. This works because kifu starts as an empty string.
                if(kifuOneInfo.kifu != string.Empty)
                {
                    // startF5 turns the record so the first move is F5, then hyphens are removed
                    // from the move text.
                    kifuOneInfo.kifu = startF5(kifuOneInfo.kifu).Replace("-","");
                    kifuInfo.playerBlackList.Add(kifuOneInfo.blackName);
                    kifuInfo.playerWhiteList.Add(kifuOneInfo.whiteName);
                    kifuInfo.kifuList.Add(kifuOneInfo.kifu);
                    // Date and Time are joined with an underscore into a single entry, so gameTime
                    // holds one string per game as in the GGF reader.
                    kifuInfo.gameTime.Add(kifuOneInfo.date + "_" + kifuOneInfo.sTime);
                    // Stores the signed score difference worked out by BunsekiData, not the raw
                    // Result tag.
                    kifuInfo.results.Add(kifuOneInfo.result);
                }
            }
            sr.Close();

            return kifuInfo;
        }
       

        
       


        /// <summary>
        /// Reflects every move across the A1-H8 diagonal by swapping its axes: the row digit
        /// becomes the column letter and the column letter becomes the row digit. So "E6" becomes
        /// "F5" and "C4" becomes "D3". The input needs an even length, or the row read on the last
        /// step runs past the end.
        /// </summary>
        private static string changeE6toF5(string kifu)
        {
            StringBuilder new_Kifu = new StringBuilder();
            {
                for (int i = 0; i < kifu.Length; i += 2)
                {
                    string num = kifu.Substring(i + 1, 1);
                    string column = kifu.Substring(i, 1);

                    switch (num)
                    {
                        case "1":
                            num = num.Replace("1", "A");
                            break;
                        case "2":
                            num = num.Replace("2", "B");
                            break;
                        case "3":
                            num = num.Replace("3", "C");
                            break;
                        case "4":
                            num = num.Replace("4", "D");
                            break;
                        case "5":
                            num = num.Replace("5", "E");
                            break;
                        case "6":
                            num = num.Replace("6", "F");
                            break;
                        case "7":
                            num = num.Replace("7", "G");
                            break;
                        case "8":
                            num = num.Replace("8", "H");
                            break;
                    }
                    switch (column)
                    {
                        case "A":
                            column = column.Replace("A", "1");
                            break;
                        case "B":
                            column = column.Replace("B", "2");
                            break;
                        case "C":
                            column = column.Replace("C", "3");
                            break;
                        case "D":
                            column = column.Replace("D", "4");
                            break;
                        case "E":
                            column = column.Replace("E", "5");
                            break;
                        case "F":
                            column = column.Replace("F", "6");
                            break;
                        case "G":
                            column = column.Replace("G", "7");
                            break;
                        case "H":
                            column = column.Replace("H", "8");
                            break;
                    }
                    // The converted row comes first here because it is now the column.
                    new_Kifu.Append(num + column);
                }
            }
            return new_Kifu.ToString();

        }
        /// <summary>
        /// Turns every move half a turn: A-H maps to H-A and 1-8 maps to 8-1. So "C4" becomes "F5"
        /// and "E6" becomes "D3". Characters outside these ranges are copied unchanged.
        /// </summary>
        private static string changeC4toF5(string kifu)
        {
            StringBuilder new_Kifu = new StringBuilder();
            {
                for (int i = 0; i < kifu.Length; i += 2)
                {
                    string column = kifu.Substring(i, 1);
                    string num = kifu.Substring(i + 1, 1);

                    switch (column)
                    {
                        case "A":
                            column = column.Replace("A", "H");
                            break;
                        case "B":
                            column = column.Replace("B", "G");
                            break;
                        case "C":
                            column = column.Replace("C", "F");
                            break;
                        case "D":
                            column = column.Replace("D", "E");
                            break;
                        case "E":
                            column = column.Replace("E", "D");
                            break;
                        case "F":
                            column = column.Replace("F", "C");
                            break;
                        case "G":
                            column = column.Replace("G", "B");
                            break;
                        case "H":
                            column = column.Replace("H", "A");
                            break;
                    }
                    switch (num)
                    {
                        case "1":
                            num = num.Replace("1", "8");
                            break;
                        case "2":
                            num = num.Replace("2", "7");
                            break;
                        case "3":
                            num = num.Replace("3", "6");
                            break;
                        case "4":
                            num = num.Replace("4", "5");
                            break;
                        case "5":
                            num = num.Replace("5", "4");
                            break;
                        case "6":
                            num = num.Replace("6", "3");
                            break;
                        case "7":
                            num = num.Replace("7", "2");
                            break;
                        case "8":
                            num = num.Replace("8", "1");
                            break;
                    }
                    new_Kifu.Append(column + num);
                }
            }
            return new_Kifu.ToString();
        }
        /// <summary>
        /// Reflects every move across the A8-H1 diagonal. Row 1-8 becomes column H-A and column A-H
        /// becomes row 8-1. So "D3" becomes "F5" and "E6" becomes "C4".
        /// </summary>
        private static string changeD3toF5(string kifu)
        {
            StringBuilder new_Kifu = new StringBuilder();
            {
                for (int i = 0; i < kifu.Length; i += 2)
                {
                    string num = kifu.Substring(i + 1, 1);
                    string column = kifu.Substring(i, 1);

                    switch (num)
                    {
                        case "1":
                            num = num.Replace("1", "H");
                            break;
                        case "2":
                            num = num.Replace("2", "G");
                            break;
                        case "3":
                            num = num.Replace("3", "F");
                            break;
                        case "4":
                            num = num.Replace("4", "E");
                            break;
                        case "5":
                            num = num.Replace("5", "D");
                            break;
                        case "6":
                            num = num.Replace("6", "C");
                            break;
                        case "7":
                            num = num.Replace("7", "B");
                            break;
                        case "8":
                            num = num.Replace("8", "A");
                            break;
                    }
                    switch (column)
                    {
                        case "A":
                            column = column.Replace("A", "8");
                            break;
                        case "B":
                            column = column.Replace("B", "7");
                            break;
                        case "C":
                            column = column.Replace("C", "6");
                            break;
                        case "D":
                            column = column.Replace("D", "5");
                            break;
                        case "E":
                            column = column.Replace("E", "4");
                            break;
                        case "F":
                            column = column.Replace("F", "3");
                            break;
                        case "G":
                            column = column.Replace("G", "2");
                            break;
                        case "H":
                            column = column.Replace("H", "1");
                            break;
                    }
                    new_Kifu.Append(num + column);
                }
            }
            return new_Kifu.ToString();
        }
        /// <summary>
        /// Chooses the transform from the first move so the whole record starts at F5. A record
        /// already starting at F5, or with any other first move, comes back unchanged. At least two
        /// characters are needed for Substring.
        /// </summary>
        private static string startF5(string kifu)
        {
            string new_Kifu = string.Empty;
            switch (kifu.Substring(0, 2))
            {
                case "E6":
                    new_Kifu = changeE6toF5(kifu);
                    break;
                case "C4":
                    new_Kifu = changeC4toF5(kifu);
                    break;
                case "D3":
                    new_Kifu = changeD3toF5(kifu);
                    break;
                default:
                    new_Kifu = kifu;
                    break;
            }
            return new_Kifu;
        }
        //ブックを作成する
        public static void savePlayBookPrac(string kifu)
        {
            // Append mode creates the file if it is absent and adds one record per line. The
            // relative name resolves against the current working directory.
            StreamWriter fs = new StreamWriter("bookPrac.dat", true);
            fs.WriteLine(kifu);
            fs.Close();
        }


        /// <summary>
        /// Holds one PGN game while BunsekiData fills it line by line. Every field starts as an
        /// empty string, so the appending into kifu and the empty check in makeKifuInfoPGN work on
        /// a new record. sResult keeps the raw result text, and result keeps the signed difference.
        /// </summary>
        public class KifuOneInfo
        {
            public string date = string.Empty;
            public string blackName = string.Empty;
            public string whiteName = string.Empty;
            public string partyName = string.Empty;
            public string sTime = string.Empty;
            public string sResult = string.Empty;
            public string result = string.Empty;
            public string kifu = string.Empty;

        }


        /// <summary>
        /// Counts the lines of bookPrac.dat that contain kifu anywhere, not only as a prefix. So
        /// "F5D6" counts every stored line that holds it, including longer records. An empty kifu
        /// counts every line, since IndexOf of an empty string returns 0.
        /// </summary>
        public static int readPlayBookPrac(string kifu)
        {
            int retCount = 0;

            try
            {
                // A missing file is caught below, and the method returns 0 rather than throwing.
                StreamReader sr = new StreamReader("bookPrac.dat");
                while (!sr.EndOfStream)
                {
                    string strLine = sr.ReadLine();
                    //検索条件に該当した場合
                    if (strLine.IndexOf(kifu) != -1)
                    {
                        retCount++;
                    }
                }
                sr.Close();
            }
            catch (FileNotFoundException)
            {

            }

            return retCount;
        }

       

        /// <summary>
        /// Sets one field of kifuInfo from a line, chosen by the line number i. It strips the tag
        /// prefix and the closing quote and bracket. The same object it receives is changed and
        /// returned, so callers may ignore the return value.
        /// </summary>
        private static KifuOneInfo BunsekiData(KifuOneInfo kifuInfo, string tempData, int i)
        {
              switch (i)
              {
                
                case 1:
                    tempData = tempData.Replace("[Site \"", "");
                    kifuInfo.partyName = tempData.Replace("\"]", "");
                    break;
                case 2:
                    tempData = tempData.Replace("[Date \"", "");
                    kifuInfo.date = tempData.Replace("\"]", "");
                    break;
                case 4:
                    tempData = tempData.Replace("[Black \"", "");
                    kifuInfo.blackName = tempData.Replace("\"]", "");
                    break;
                case 5:
                    tempData = tempData.Replace("[White \"", "");
                    kifuInfo.whiteName = tempData.Replace("\"]", "");
                    break;
                case 6:
                    tempData = tempData.Replace("[Result \"", "");
                    kifuInfo.sResult = tempData.Replace("\"]", "");

                    // The result is read as two scores around a hyphen. "40-24" gives 16 and is
                    // stored as "+16"; "24-40" gives "-16"; "32-32" gives "0" without a sign. Text
                    // with no hyphen is stored as "*". Both sides must be whole numbers, or
                    // Convert.ToInt32 throws.
                    int idx = kifuInfo.sResult.IndexOf("-");
                    if (idx == -1)
                    {
                        kifuInfo.result = "*";
                    }
                    else
                    {
                        string aResult =  kifuInfo.sResult.Substring(0, idx);
                        string bResult = kifuInfo.sResult.Substring(idx + 1 , kifuInfo.sResult.Length - idx -1);
                        int depS = Convert.ToInt32(aResult) - Convert.ToInt32(bResult);
                        if (depS > 0)
                        {
                            kifuInfo.result = "+" + depS;
                        }
                        else
                        {
                            kifuInfo.result = Convert.ToString(depS);
                        }
                    }
                    
                    
                    
                    break;
                case 7:
                    tempData = tempData.Replace("[Time \"", "");
                    kifuInfo.sTime = tempData.Replace("\"]", "");
                    break;
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    {
                        // Removes the move numbers "45." down to "1.". Going downward matters:
                        // removing "1." first would turn "21." into a stray "2". Numbers above 45
                        // are not removed.
                        for (int k = 45; k > 0; k--)
                        {
                            tempData = tempData.Replace(Convert.ToString(k) + ".", "");
                        }
                        tempData = tempData.Replace(kifuInfo.sResult, "");
                        tempData = tempData.Replace(" ", "");
                        tempData = tempData.Replace("*", "");
                        kifuInfo.kifu = kifuInfo.kifu + tempData;
                        kifuInfo.kifu = kifuInfo.kifu.ToUpper();
                    }


                    break;
            }

            return kifuInfo;
        }

        /// <summary>
        /// Turns a record so that its first move, passed as kaiten, becomes F5, using the same
        /// mappings as the changeXXtoF5 methods. A kaiten other than F5, D3, C4 or E6 appends
        /// nothing, so the result is empty. With flgDoukei set, some move orders are also rewritten
        /// so they match the name table.
        /// </summary>
        public static string convertKifuKaiten(string kifu, string kaiten , bool flgDoukei)
        {

            StringBuilder new_kifu = new StringBuilder();

            // An empty record returns at once; the checks below assume at least one move.
            if (kifu.Length == 0)
            {
                return "";
            }
            if (kifu.Length >= 0)
            {
                kifu.Substring(0, 2);
            }

            for (int k = 0; k < kifu.Length / 2; k++)
            {
                string column = kifu.Substring(k * 2, 1);
                string num = kifu.Substring(k * 2 + 1, 1);
                string charTemp = "";
                string ltemp = "";

                // An F5 start needs no change. The whole record is copied once and the loop is
                // left on its first pass.
                if (kaiten == "F5")
                {
                    new_kifu.Append(kifu);
                    break;
                }
                else if (kaiten == "D3")
                {
                    // The D3 case reflects across the A8-H1 diagonal, as changeD3toF5 does: "D3"
                    // becomes "F5".
                    switch (column)
                    {
                        case "A":
                            ltemp = "8";
                            break;
                        case "B":
                            ltemp = "7";
                            break;
                        case "C":
                            ltemp = "6";
                            break;
                        case "D":
                            ltemp = "5";
                            break;
                        case "E":
                            ltemp = "4";
                            break;
                        case "F":
                            ltemp = "3";
                            break;
                        case "G":
                            ltemp = "2";
                            break;
                        case "H":
                            ltemp = "1";
                            break;
                    }

                    switch (num)
                    {
                        case "1":
                            charTemp = "H";
                            break;
                        case "2":
                            charTemp = "G";
                            break;
                        case "3":
                            charTemp = "F";
                            break;
                        case "4":
                            charTemp = "E";
                            break;
                        case "5":
                            charTemp = "D";
                            break;
                        case "6":
                            charTemp = "C";
                            break;
                        case "7":
                            charTemp = "B";
                            break;
                        case "8":
                            charTemp = "A";
                            break;
                    }
                    new_kifu.Append(charTemp);
                    new_kifu.Append(ltemp);
                }
                else if (kaiten == "C4")
                {
                    // The C4 case is the half-turn, as in changeC4toF5: "C4" becomes "F5".
                    switch (column)
                    {
                        case "A":
                            charTemp = "H";
                            break;
                        case "B":
                            charTemp = "G";
                            break;
                        case "C":
                            charTemp = "F";
                            break;
                        case "D":
                            charTemp = "E";
                            break;
                        case "E":
                            charTemp = "D";
                            break;
                        case "F":
                            charTemp = "C";
                            break;
                        case "G":
                            charTemp = "B";
                            break;
                        case "H":
                            charTemp = "A";
                            break;
                    }

                    switch (num)
                    {
                        case "1":
                            ltemp = "8";
                            break;
                        case "2":
                            ltemp = "7";
                            break;
                        case "3":
                            ltemp = "6";
                            break;
                        case "4":
                            ltemp = "5";
                            break;
                        case "5":
                            ltemp = "4";
                            break;
                        case "6":
                            ltemp = "3";
                            break;
                        case "7":
                            ltemp = "2";
                            break;
                        case "8":
                            ltemp = "1";
                            break;
                    }
                    new_kifu.Append(charTemp);
                    new_kifu.Append(ltemp);
                }
                else if (kaiten == "E6")
                {
                    // The E6 case swaps the axes, as changeE6toF5 does: "E6" becomes "F5".
                    switch (column)
                    {
                        case "A":
                            ltemp = "1";
                            break;
                        case "B":
                            ltemp = "2";
                            break;
                        case "C":
                            ltemp = "3";
                            break;
                        case "D":
                            ltemp = "4";
                            break;
                        case "E":
                            ltemp = "5";
                            break;
                        case "F":
                            ltemp = "6";
                            break;
                        case "G":
                            ltemp = "7";
                            break;
                        case "H":
                            ltemp = "8";
                            break;
                    }

                    switch (num)
                    {
                        case "1":
                            charTemp = "A";
                            break;
                        case "2":
                            charTemp = "B";
                            break;
                        case "3":
                            charTemp = "C";
                            break;
                        case "4":
                            charTemp = "D";
                            break;
                        case "5":
                            charTemp = "E";
                            break;
                        case "6":
                            charTemp = "F";
                            break;
                        case "7":
                            charTemp = "G";
                            break;
                        case "8":
                            charTemp = "H";
                            break;
                    }
                    new_kifu.Append(charTemp);
                    new_kifu.Append(ltemp);
                }
                
            }

           
            if (flgDoukei)
            {
                string buff = new_kifu.ToString();
                if (buff.Length >= 8)
                {
                    // The order F5D6C4D3C3 is rewritten as F5D6C3D3C4, so it falls under the
                    // F5D6C3D3C4 entries in getBookName's table. Replace acts on every occurrence,
                    // but this branch is only taken when the record starts with that text.
                    if (buff.StartsWith("F5D6C4D3C3"))
                    {
                        buff = buff.Replace("F5D6C4D3C3", "F5D6C3D3C4");
                        new_kifu = new StringBuilder(buff);

                    }

                    // For records starting F5F6E6D6, the first three moves are kept as they are
                    // and the rest are reflected across the A1-H8 diagonal. D6 then becomes F4, so
                    // the record reads F5F6E6F4..., which matches the keys beginning with
                    // F5F6E6F4. The first three are not reflected because that reflection would
                    // turn F5 F6 E6 into E6 F6 F5.
                    if (buff.Substring(0, 8).Equals("F5F6E6D6"))
                    {
                        //棋譜の置き換え
                        StringBuilder new_kifuTemp = new StringBuilder("F5F6E6");
                        // Starts at k = 3, the fourth move, because the first three were written
                        // into the builder already.
                        for (int k = 3; k < buff.Length / 2; k++)
                        {
                            string column = buff.Substring(k * 2, 1);
                            string num = buff.Substring(k * 2 + 1, 1);
                            string charTemp = "";
                            string ltemp = "";

                            switch (column)
                            {
                                case "A":
                                    ltemp = "1";
                                    break;
                                case "B":
                                    ltemp = "2";
                                    break;
                                case "C":
                                    ltemp = "3";
                                    break;
                                case "D":
                                    ltemp = "4";
                                    break;
                                case "E":
                                    ltemp = "5";
                                    break;
                                case "F":
                                    ltemp = "6";
                                    break;
                                case "G":
                                    ltemp = "7";
                                    break;
                                case "H":
                                    ltemp = "8";
                                    break;
                            }

                            switch (num)
                            {
                                case "1":
                                    charTemp = "A";
                                    break;
                                case "2":
                                    charTemp = "B";
                                    break;
                                case "3":
                                    charTemp = "C";
                                    break;
                                case "4":
                                    charTemp = "D";
                                    break;
                                case "5":
                                    charTemp = "E";
                                    break;
                                case "6":
                                    charTemp = "F";
                                    break;
                                case "7":
                                    charTemp = "G";
                                    break;
                                case "8":
                                    charTemp = "H";
                                    break;
                            }
                            new_kifuTemp.Append(charTemp);
                            new_kifuTemp.Append(ltemp);
                        }
                        // The rebuilt record replaces the earlier result, including any change
                        // made by the first rewrite.
                        new_kifu = new_kifuTemp;
                    }


                    }
            }

            return new_kifu.ToString();
        }

        /// <summary>
        /// An empty record skips the lookup, and only the label is returned.
        /// </summary>
        public static string getBookName(string kifu)
        {
            string retBookName = "";
            if (kifu.Length > 0)
            {
                // The first move chooses the turn applied, and flgDoukei is passed as true, so
                // every record is compared in the F5-first form used by the keys.
                string kaiten = kifu.Substring(0, 2);

                kifu = convertKifuKaiten(kifu, kaiten, true);

                // The table is built anew on each call. Dictionary.Add throws on a duplicate key,
                // so each added key must be unique.
                Dictionary<string, string> dicKifu = new Dictionary<string, string>();

                //兎定石
                dicKifu.Add("F5D6C5F4E3", "兎定石");
                dicKifu.Add("F5D6C5B4", "兎外し");
                dicKifu.Add("F5D6C5B6", "兎外し・逆");
                dicKifu.Add("F5D6C6", "野兎定石");
                dicKifu.Add("F5D6C5F4D3", "馬定石");
                dicKifu.Add("F5D6C5F4D7", "鶴定石");

                dicKifu.Add("F5D6C5F4E3D3", "三村流");
                dicKifu.Add("F5D6C5F4E3F6", "大和久流");
                dicKifu.Add("F5D6C5F4E3C6E6", "井上流・雪兎");
                dicKifu.Add("F5D6C5F4E3C6F3", "Shaman");

                dicKifu.Add("F5D6C5F4E3C6D3G5", "横うさぎ");
                dicKifu.Add("F5D6C5F4E3C6D3F3", "ラルうさぎ");
                dicKifu.Add("F5D6C5F4E3C6D3E2", "たまうさぎ");

                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7G3", "Sローズ");
                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7G4", "Fローズ");
                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7E7", "手塚システム");
                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7G4C4G5C3F7D2E7F2C8F3C7D8E8G3H2", "ロズスペ");

                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7", "兎基本定石");


                //虎定石
                dicKifu.Add("F5D6C3D3C4", "虎定石");

                //ミサイル定石
                dicKifu.Add("F5D6C3G5", "ミサイル定石");

                //龍定石
                dicKifu.Add("F5D6C3F4", "龍定石");

                //ザリガニ定石
                dicKifu.Add("F5D6C3D3C5", "ザリガニ定石");
                dicKifu.Add("F5D6C3D3C6", "海老定石");

                dicKifu.Add("F5D6C3D3C4B3", "イエス流");
                dicKifu.Add("F5D6C3D3C4B5", "BergTiger");
                dicKifu.Add("F5D6C3D3C4F4C5", "虎基本定石");
                dicKifu.Add("F5D6C3D3C4F4C5B4", "バナナ定石");
                dicKifu.Add("F5D6C3D3C4F4C5B5", "まこ虎");
                dicKifu.Add("F5D6C3D3C4F4C5B3C2", "ローズビル");
                dicKifu.Add("F5D6C3D3C4F4C5B3C2E3", "酉");
                dicKifu.Add("F5D6C3D3C4F4C5B3C2B4", "FJT");
                dicKifu.Add("F5D6C3D3C4F4C5B3C2E6", "金魚");

                dicKifu.Add("F5D6C3D3C4F4E6", "Leader'sTiger");
                dicKifu.Add("F5D6C3D3C4F4E3", "ブライトウェル");
                dicKifu.Add("F5D6C3D3C4F4F6", "Stephenson");
                dicKifu.Add("F5D6C3D3C4F4F6B4", "Kung");
                dicKifu.Add("F5D6C3D3C4F4F6G5", "ノーカン");
                dicKifu.Add("F5D6C3D3C4F4F6F3E3", "ライトニングボルト");
                dicKifu.Add("F5D6C3D3C4F4F6F3E6E7D7", "コンポス");
                dicKifu.Add("F5D6C3D3C4F4F6F3E6E7F7", "たまプラーザ");
                dicKifu.Add("F5D6C3D3C4F4F6F3E6E7C6", "ロジステロ流");
                dicKifu.Add("F5D6C3D3C4F4F6F3E6E7D7B3E3E2", "SATOBONクロス");

                //牛定石
                dicKifu.Add("F5F6E6F4E3", "牛定石");
                dicKifu.Add("F5F6E6F4E3C5C4E7C6E2", "快速船");
                dicKifu.Add("F5F6E6F4E3C5C4E7B5E2", "ヨット");
                dicKifu.Add("F5F6E6F4E3C5C4D7C6E2", "沈没船");
                dicKifu.Add("F5F6E6F4E3C5G5", "こうもり定石");
                dicKifu.Add("F5F6E6F4E3C5C6D6E7", "戦車定石");

                dicKifu.Add("F5F6E6F4G5", "飛出し牛");
                dicKifu.Add("F5F6E6F4G5D6", "裏大量取り");
                dicKifu.Add("F5F6E6F4G5E7E3", "裏こうもり");

                dicKifu.Add("F5F6E6F4E3D6", "大量取り");
                dicKifu.Add("F5F6E6F4G6", "蛇定石");
                dicKifu.Add("F5F6E6F4G6C5F3", "砂蛇");
                dicKifu.Add("F5F6E6F4G6C5G4G5H4", "マムシ定石");
                dicKifu.Add("F5F6E6F4G6C5G4G5F3", "バジリスク定石");
                dicKifu.Add("F5F6E6F4G6C6", "コブラ定石");
                dicKifu.Add("F5F6E6F4G6D6", "つちのこ定石");
                dicKifu.Add("F5F6E6F4C3", "バッファロー");
                dicKifu.Add("F5F6E6F4C3D7", "丸岡バッファロー");
                dicKifu.Add("F5F6E6F4C3D6F3", "谷田バッファロー");
                dicKifu.Add("F5F6E6F4C3C4D3", "北陸バッファロー");
                dicKifu.Add("F5F6E6F4G3D6", "ヒラメ定石");
                dicKifu.Add("F5F6E6F4D3", "裏蛇定石");
                dicKifu.Add("F5F6E6F4G4", "狸定石");
                dicKifu.Add("F5F6E6F4F3", "裏狸定石");
                dicKifu.Add("F5F6E6F4G7", "暴走牛定石");


                //猫定石
                dicKifu.Add("F5D6C4D3C5", "猫定石");
                dicKifu.Add("F5D6C4G5", "NoCat");
                dicKifu.Add("F5D6C4G5C6", "燕定石");
                dicKifu.Add("F5D6C4G5F6", "ラッコ定石");
                dicKifu.Add("F5D6C4D3E6", "羊定石");

                //ネズミ定石
                dicKifu.Add("F5F4E3", "ネズミ定石");
                dicKifu.Add("F5D6C3D3C4F4F6F3E6E7D7G6F8F7G5H6H4G4H3H5H7", "F.A.T");
                dicKifu.Add("F5D6C5F4E3C6D3F6E6D7G3C4E7", "兜割り");
                dicKifu.Add("F5D6C5F4E3C6D7", "Bhagat");

                dicKifu.Add("F5F6E6F4E3C5C4E7G4", "飛行機");
                dicKifu.Add("F5D6C3D3C4F4F6F3G4", "砂虎");
                dicKifu.Add("F5D6C3D3C4F4F6G5C6", "Holgersson ");
                dicKifu.Add("F5D6C3D3C4F4C5B3E2", "あっくん定石");

                string maxTesuKifu = "";

                // Keeps the longest key found anywhere in the record; IndexOf does not require it
                // to be a prefix. For "F5D6C5F4E3C6D3F6E6D7G4", both the 20-character key
                // F5D6C5F4E3C6D3F6E6D7 and the 22-character key ending in G4 match, and the longer
                // one wins. Because the length test is strict, the first key met keeps a tie.
                foreach (KeyValuePair<string, string> pair in dicKifu)
                {
                    int result = kifu.IndexOf(pair.Key);

                    if (result != -1 && maxTesuKifu.Length < pair.Key.Length )
                    {
                        retBookName = pair.Value;
                        maxTesuKifu = pair.Key;
                    }
                }
            }

            // The label is always put in front of the name. When no key matches, the name part is
            // empty.
            return ("定石名：" + retBookName);
        }
    }
}
