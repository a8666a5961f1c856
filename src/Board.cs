/*
 * Keeps an 8×8 grid of cells and applies the placing and flipping rules of the game to it. A new
 * instance starts at the opening position, and reset(string) can overwrite it from text. putStone
 * changes the grid, keeping its changes only when at least one line of opponent stones is
 * captured. CheckPass runs the same eight-direction test on scratch copies, so the real grid stays
 * unchanged. ConvertKifu is independent of the grid, and Clone copies every cell into a fresh
 * instance.
 */
using System;
namespace edaxGUI
{
    /// <summary>
    /// 盤面管理クラス
    /// </summary>
    [Serializable]
    public class Board
    {
        /// <summary>
        /// The grid, indexed [i, j] with both indices in 0..7. A cell is 0 when empty, or 1 or -1
        /// for a stone. putStone flips a stone by multiplying it by -1, so flipping is only correct
        /// when cells hold these three values.
        /// </summary>
        private int[,] board = new int[8, 8];

        /// <summary>
        /// Every new Board starts at the opening position, including the ones Clone creates before
        /// it overwrites the cells.
        /// </summary>
        public Board()
        {
            reset();
        }
        /// <summary>
        /// Clears all 64 cells, then places the four starting stones: -1 on [3,3] and [4,4], and 1
        /// on [3,4] and [4,3].
        /// </summary>
        public void reset()
        {
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    board[i, j] = 0;
                }
            }
            board[3, 3] = -1;
            board[4, 4] = -1;
            board[3, 4] = 1;
            board[4, 3] = 1;
        }
        /// <summary>
        /// Loads the grid from text read in consecutive groups of eight characters. '*' gives 1,
        /// 'O' gives -1, and any other character gives 0. The string needs at least 64 characters,
        /// or the indexing throws.
        /// </summary>
        public void reset(string boards)
        {
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // Character j of group i lands in board[j, i], so a character's position
                    // inside its group becomes the first index. For example, character 10 is group
                    // 1, position 2, and fills board[2, 1].
                    if (boards[i * 8 + j] == '*')
                        board[j, i] = 1;
                    else if (boards[i * 8 + j] == 'O')
                        board[j, i] = -1;
                    else
                        board[j, i] = 0;
                }
            }
        }
        /// <summary>
        /// Returns the raw cell with no bounds check, so an index outside 0..7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int getBoard(int i, int j)
        {
            return board[i, j];
        }
        /// <summary>
        /// Writes any value with no rule check.
        /// </summary>
        public void setBoard(int i, int j, int value)
        {
            board[i, j] = value;
        }

        /// <summary>
        /// 石を打つ
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="value">石の値(1,-1)</param>
        /// <returns>打てたか</returns>
        public bool putStone(int i, int j, int value)
        {
            // Full backup of the grid, restored at the end if nothing was captured. A rejected
            // move therefore leaves no placed stone behind.
            int[,] _board = new int[8, 8];
            Array.Copy(board, _board, 64);

            // Set by any direction that flips stones. Several directions can flip in the same
            // move, and all their flips are kept.
            bool boolCanPut = false;

            int ii = 0;
            int jj = 0;

            // An occupied square is refused before anything is written, so the grid stays exactly
            // as it was.
            if (board[i, j] != 0)
                return boolCanPut;
            // The stone is written first because every direction below compares cells against
            // board[i, j] to know the mover's colour.
            board[i, j] = value;
            //8方向微分
            //西
            jj = j - 1;
            // Every direction has the same shape. The adjacent cell must hold a nonzero stone of
            // the other colour. The scan then goes on until it meets an empty cell, which captures
            // nothing, or the mover's own stone. Running off the edge also captures nothing. Here
            // j decreases while i stays fixed.
            if ((jj >= 0) && (board[i, jj] != board[i, j]) && (board[i, jj] != 0))
            {
                for (; jj >= 0; jj--)
                {
                    if (board[i, jj] == 0)
                    {
                        break;
                    }
                    else if (board[i, jj] == board[i, j])
                    {
                        // Steps back off the anchoring stone so that only the cells strictly
                        // between it and the new stone are negated.
                        jj++;
                        for (; jj < j; jj++)
                        {
                            board[i, jj] = board[i, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //北西
            ii = i - 1;
            // Both indices decrease together. Testing both against 0 keeps the diagonal scan
            // inside the grid.
            jj = j - 1;
            if ((jj >= 0) && (ii >= 0) && (board[ii, jj] != board[i, j]) && (board[ii, jj] != 0))
            {
                for (; ii >= 0 && jj >= 0; ii--, jj--)
                {
                    if (board[ii, jj] == 0)
                    {
                        break;
                    }
                    else if (board[ii, jj] == board[i, j])
                    {
                        // Moves one step back toward the placed stone on both axes, so the flip
                        // loop starts on the nearest captured stone.
                        ii++;
                        jj++;
                        for (; ii < i && jj < j; ii++, jj++)
                        {
                            board[ii, jj] = board[ii, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //南西
            ii = i + 1;
            // i increases while j decreases.
            jj = j - 1;
            if ((jj >= 0) && (ii <= 7) && (board[ii, jj] != board[i, j]) && (board[ii, jj] != 0))
            {
                for (; ii <= 7 && jj >= 0; ii++, jj--)
                {
                    if (board[ii, jj] == 0)
                    {
                        break;
                    }
                    else if (board[ii, jj] == board[i, j])
                    {
                        // Backs off the anchor in the reverse direction, i down and j up, before
                        // flipping back toward the placed square.
                        ii--;
                        jj++;
                        for (; ii > i && jj < j; ii--, jj++)
                        {
                            board[ii, jj] = board[ii, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //北
            ii = i - 1;
            // i decreases while j stays fixed.
            if ((ii >= 0) && (board[ii, j] != board[i, j]) && (board[ii, j] != 0))
            {
                for (; ii >= 0; ii--)
                {
                    if (board[ii, j] == 0)
                    {
                        break;
                    }
                    else if (board[ii, j] == board[i, j])
                    {
                        ii++;
                        for (; ii < i; ii++)
                        {
                            board[ii, j] = board[ii, j] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //南
            ii = i + 1;
            // i increases while j stays fixed. From the opening position, putStone(2, 3, 1) finds
            // board[3,3] = -1 and scans on to board[4,3] = 1. ii then steps back to 3, board[3,3]
            // becomes 1, and the move returns true.
            if ((ii <= 7) && (board[ii, j] != board[i, j]) && (board[ii, j] != 0))
            {
                for (; ii <= 7; ii++)
                {
                    if (board[ii, j] == 0)
                    {
                        break;
                    }
                    else if (board[ii, j] == board[i, j])
                    {
                        ii--;
                        for (; ii > i; ii--)
                        {
                            board[ii, j] = board[ii, j] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //北東
            ii = i - 1;
            // i decreases while j increases.
            jj = j + 1;
            if ((jj <= 7) && (ii >= 0) && (board[ii, jj] != board[i, j]) && (board[ii, jj] != 0))
            {
                for (; ii >= 0 && jj <= 7; ii--, jj++)
                {
                    if (board[ii, jj] == 0)
                    {
                        break;
                    }
                    else if (board[ii, jj] == board[i, j])
                    {
                        ii++;
                        jj--;
                        for (; ii < i && jj > j; ii++, jj--)
                        {
                            board[ii, jj] = board[ii, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //南東
            ii = i + 1;
            // Both indices increase together.
            jj = j + 1;
            if ((jj <= 7) && (ii <= 7) && (board[ii, jj] != board[i, j]) && (board[ii, jj] != 0))
            {
                for (; ii <= 7 && jj <= 7; ii++, jj++)
                {
                    if (board[ii, jj] == 0)
                    {
                        break;
                    }
                    else if (board[ii, jj] == board[i, j])
                    {
                        ii--;
                        jj--;
                        for (; ii > i && jj > j; ii--, jj--)
                        {
                            board[ii, jj] = board[ii, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            //東
            jj = j + 1;
            // j increases while i stays fixed. This is the last direction, and flips already made
            // by earlier directions stand whatever this one finds.
            if ((jj <= 7) && (board[i, jj] != board[i, j]) && (board[i, jj] != 0))
            {
                for (; jj <= 7; jj++)
                {
                    if (board[i, jj] == 0)
                    {
                        break;
                    }
                    else if (board[i, jj] == board[i, j])
                    {
                        jj--;
                        for (; jj > j; jj--)
                        {
                            board[i, jj] = board[i, jj] * -1;
                        }
                        boolCanPut = true;
                        break;
                    }
                }
            }
            // With no capture in any direction the move is rejected. Copying the backup over the
            // grid removes the stone written earlier.
            if (!boolCanPut)
            {
                Array.Copy(_board, board, 64);
            }
            return boolCanPut;
        }

        /// <summary>
        /// パスのチェック
        /// </summary>
        /// <param name="value">石の値(1,-1)</param>
        /// <returns>パス判定</returns>
        public bool CheckPass(int value)
        {
            // Scratch grid that receives the trial stones, so the real grid is never modified by
            // this check.
            int[,] _board = new int[8, 8];
            // Stays true only if no empty square has a capturing line for the given colour. A
            // completely full board therefore also returns true.
            bool boolPass = true;
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // Recopied for every square, which discards the trial stone written while
                    // testing the previous square.
                    Array.Copy(board, _board, 64);
                    int ii = 0;
                    int jj = 0;
                    // Only empty squares are tried. The eight scans mirror putStone, but they stop
                    // at the first capture found instead of flipping anything.
                    if (_board[i, j] == 0)
                    {
                        _board[i, j] = value;
                        //8方向微分
                        //西
                        jj = j - 1;
                        if ((jj >= 0) && (_board[i, jj] != _board[i, j]) && (_board[i, jj] != 0))
                        {
                            for (; jj >= 0; jj--)
                            {
                                if (_board[i, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[i, jj] == _board[i, j])
                                {
                                    // A single capturing line anywhere is enough. The method
                                    // returns false at once without testing the remaining squares.
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //北西
                        ii = i - 1;
                        jj = j - 1;
                        if ((jj >= 0) && (ii >= 0) && (_board[ii, jj] != _board[i, j]) && (_board[ii, jj] != 0))
                        {
                            for (; ii >= 0 && jj >= 0; ii--, jj--)
                            {
                                if (_board[ii, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, jj] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //南西
                        ii = i + 1;
                        jj = j - 1;
                        if ((jj >= 0) && (ii <= 7) && (_board[ii, jj] != _board[i, j]) && (_board[ii, jj] != 0))
                        {
                            for (; ii <= 7 && jj >= 0; ii++, jj--)
                            {
                                if (_board[ii, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, jj] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //北
                        ii = i - 1;
                        if ((ii >= 0) && (_board[ii, j] != _board[i, j]) && (_board[ii, j] != 0))
                        {
                            for (; ii >= 0; ii--)
                            {
                                if (_board[ii, j] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, j] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //南
                        ii = i + 1;
                        if ((ii <= 7) && (_board[ii, j] != _board[i, j]) && (_board[ii, j] != 0))
                        {
                            for (; ii <= 7; ii++)
                            {
                                if (_board[ii, j] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, j] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //北東
                        ii = i - 1;
                        jj = j + 1;
                        if ((jj <= 7) && (ii >= 0) && (_board[ii, jj] != _board[i, j]) && (_board[ii, jj] != 0))
                        {
                            for (; ii >= 0 && jj <= 7; ii--, jj++)
                            {
                                if (_board[ii, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, jj] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //南東
                        ii = i + 1;
                        jj = j + 1;
                        if ((jj <= 7) && (ii <= 7) && (_board[ii, jj] != _board[i, j]) && (_board[ii, jj] != 0))
                        {
                            for (; ii <= 7 && jj <= 7; ii++, jj++)
                            {
                                if (_board[ii, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[ii, jj] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                        //東
                        jj = j + 1;
                        if ((jj <= 7) && (_board[i, jj] != _board[i, j]) && (_board[i, jj] != 0))
                        {
                            for (; jj <= 7; jj++)
                            {
                                if (_board[i, jj] == 0)
                                {
                                    break;
                                }
                                else if (_board[i, jj] == _board[i, j])
                                {
                                    boolPass = false;
                                    return boolPass;
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when every empty square failed in all eight directions, meaning the
            // given colour has no move.
            return boolPass;
        }
        /// <summary>
        /// "C1"→"02"といった棋譜表示からコンバートする
        /// </summary>
        /// <param name="kifu">"C1"といった棋譜表示</param>
        /// <returns>"02"といった数値棋譜</returns>
        public string ConvertKifu(string kifu)
        {
            // Each part stays empty when its character is outside A–H or 1–8. For example, "Z1"
            // yields just "0", so the result can be shorter than two characters.
            string iii = "";
            string jjj = "";

            // Upper-casing lets "c1" and "C1" convert alike. The Substring calls below need at
            // least two characters, or they throw ArgumentOutOfRangeException.
            kifu = kifu.ToUpper();
            //WAKABAはＡが１開始なので調整    
            switch (kifu.Substring(0, 1))
            {
                // The letter selects the column digit, from A as 0 through H as 7.
                case "A":
                    jjj = "0";
                    break;
                case "B":
                    jjj = "1";
                    break;
                case "C":
                    jjj = "2";
                    break;
                case "D":
                    jjj = "3";
                    break;
                case "E":
                    jjj = "4";
                    break;
                case "F":
                    jjj = "5";
                    break;
                case "G":
                    jjj = "6";
                    break;
                case "H":
                    jjj = "7";
                    break;
            }
            // The digit selects the row part, and the row comes first in the result. For example,
            // "C1" gives jjj "2" and iii "0", returning "02".
            switch (kifu.Substring(1, 1))
            {
                case "1":
                    iii = "0";
                    break;
                case "2":
                    iii = "1";
                    break;
                case "3":
                    iii = "2";
                    break;
                case "4":
                    iii = "3";
                    break;
                case "5":
                    iii = "4";
                    break;
                case "6":
                    iii = "5";
                    break;
                case "7":
                    iii = "6";
                    break;
                case "8":
                    iii = "7";
                    break;
            }
            //WAKABAの棋譜の場合に位置が逆転しているので逆転
            return iii + jjj;
        }
        /// <summary>
        /// new Board() first resets to the opening position, then the copy overwrites all 64 cells.
        /// The clone gets its own array, so later moves on either board leave the other unchanged.
        /// </summary>
        public Board Clone()
        {
            Board wObj = new Board();
            // Reading the other instance's private field is allowed because both objects are of
            // this class.
            Array.Copy(board, wObj.board, 64);
            return wObj;
        }
    }
}
