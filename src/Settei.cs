/*
 * Reads and writes the program's settings and per-level match records in setting.ini through the
 * Win32 profile string functions, plus one flag in the registry. Every ini method builds the path
 * from Directory.GetCurrentDirectory(), so the file used follows the process's current directory
 * at the moment of the call. Getters read into a 1024-character buffer and return a fixed default
 * text when the key is absent; setters write the given string as it is. getSeiseki and setSeiseki
 * share a comma-joined four-field format carried in User.
 */
using System;
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;


namespace edaxGUI
{
    internal class Settei
    {
        #region Dllインポート

        /// <summary>
        /// With no CharSet given, strings are marshalled as ANSI, so section names, keys and values
        /// pass through the system code page. The value, or lpDefault when the key or file is
        /// missing, is copied into lpReturnedString and truncated to nSize-1 characters.
        /// </summary>
        [DllImport("KERNEL32.DLL")]                                                             // 文字列取得
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
        /// <summary>
        /// Writes one key, creating the file and section when needed; a null lpString deletes the
        /// key.
        /// </summary>
        [DllImport("KERNEL32.DLL")]                                                             // 文字列書込
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        #endregion
        #region 設定情報取得系
        ///<summary>
        /// 定石使用強度を読み込む
        //  戻り値 bookLevel
        /// </summary>
        public static string getBookLevel()
        {
            // Key bookLevel in section GameLevel; the value comes back as text and callers must
            // parse it.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "bookLevel", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// 定石使用強度を保存する
        /// </summary>
        public static void setBookLevel(string bookLevel)
        {
            // Overwrites bookLevel in GameLevel with the given text.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "bookLevel", bookLevel, dirPath + "\\setting.ini");
        }

        ///<summary>
        /// 探索深さを読み込む
        //  戻り値 depth
        /// </summary>
        public static string getDepth()
        {
            // Key depth in section GameLevel, returned unparsed.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "depth", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// 探索深さを保存する
        /// </summary>
        public static void setDepth(string depth)
        {
            // Overwrites depth in GameLevel.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "depth", depth, dirPath + "\\setting.ini");
        }
        ///<summary>
        /// EdaxGUI起動パスを読み込む
        //  戻り値 path
        /// </summary>
        public static string getPath()
        {
            // Key path in section GameLevel; a path longer than 1023 characters comes back cut
            // short.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "path", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();

        }
        ///<summary>
        /// EdaxGUI起動パスを保存する
        /// </summary>
        public static void setPath(string path)
        {
            // Overwrites path in GameLevel.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "path", path, dirPath + "\\setting.ini");
        }

        ///<summary>
        /// CPUコア数を読み込む
        //  戻り値 coreNum
        /// </summary>
        public static string getCoreNum()
        {
            // Key coreNum in section GameLevel, returned as text.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "coreNum", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// CPUコア数を保存する
        /// </summary>
        public static void setCoreNum(string coreNum)
        {
            // Overwrites coreNum in GameLevel.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "coreNum", coreNum, dirPath + "\\setting.ini");
        }

        ///<summary>
        /// ヒント表示数を読み込む
        //  戻り値 hintNum
        /// </summary>
        public static string getHintNum()
        {
            // Key hintNum in section GameLevel, returned as text.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "hintNum", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// ヒント表示数を保存する
        /// </summary>
        public static void setHintNum(string hintNum)
        {
            // Overwrites hintNum in GameLevel.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "hintNum", hintNum, dirPath + "\\setting.ini");
        }

        ///<summary>
        /// 手番の強さを読み込む
        //  戻り値 level
        /// </summary>
        public static string getLevel()
        {
            // Key level in section GameLevel, returned as text.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "level", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// 手番の強さを保存する
        /// </summary>
        public static void setLevel(string level)
        {
            // Overwrites level in GameLevel.
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "level", level, dirPath + "\\setting.ini");
        }

        ///<summary>
        /// Edaxのバージョンを読み込む
        //  戻り値 ver
        /// </summary>
        public static string getVer()
        {
            // Key Ver in section GameLevel; note the capital V, which the setter uses too.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "Ver", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// Edaxのバージョンを保存する
        /// </summary>
        public static void setVer(string ver)
        {
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "Ver", ver, dirPath + "\\setting.ini");
        }
        ///<summary>
        /// プロテクトキーを読み込む
        //  戻り値 success
        /// </summary>
        public static bool getProtect()
        {
            // Looks under HKEY_LOCAL_MACHINE; returns true only when the value named edaxGUI
            // equals the fixed string compared below.
            string subkey = @"SOFTWARE\EDAXGUI";
            string fieldName = "edaxGUI";
            try
            {
                // OpenSubKey returns null when the key does not exist, so the next line throws
                // NullReferenceException, which the catch turns into false; a missing value gives
                // null from GetValue and compares unequal.
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(subkey);
                string pass = (string)regkey.GetValue(fieldName);
                regkey.Close();
                if (pass == "PROTECT_KEY_PLACEHOLDER")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (NullReferenceException)
            {
                return false;
            }


        }
        ///<summary>
        /// プロテクトキーを保存する
        /// </summary>
        public static void setProtect(string pass)
        {
            string subkey = @"SOFTWARE\EDAXGUI";
            string fieldName = "edaxGUI";
            string fieldValue = pass;
            try
            {
                // CreateSubKey opens the key or creates it. Writing under HKEY_LOCAL_MACHINE
                // normally needs administrator rights, and any exception here is swallowed, so the
                // caller gets no sign of a failed write.
                RegistryKey regkey = Registry.LocalMachine.CreateSubKey(subkey);

                regkey.SetValue(fieldName, fieldValue);

                regkey.Close();
            }
            catch (Exception)
            {

            }
        }

        ///<summary>
        /// 両対戦時の成績を読み込む
        ///<param name="level">利用戦略の強さ名前</param>
        /// 戻り値 user
        /// </summary>
        public static User getSeiseki(string level)
        {
            // The key is the level name passed in, which also becomes the name of the returned
            // User.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            // The stored value is "point,win,loss,draw", keyed by the level name. A level never
            // saved reads as no games. A saved value with fewer than four fields throws
            // IndexOutOfRangeException.
            GetPrivateProfileString("対戦成績", level, "0,0,0,0", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            // Split keeps empty fields, so "5,,1,0" yields four entries with an empty win.
            string[] seiseki = returnBuffer.ToString().Split(',');

            User user = new User();

            user.setUser(level);
            user.setPoint(seiseki[0]);
            user.setWin(seiseki[1]);
            user.setLoss(seiseki[2]);
            user.setDraw(seiseki[3]);

            return user;
        }
        ///<summary>
        /// 両対戦時の成績を保存する
        /// </summary>
        public static void setSeiseki(User user)
        {
            // Writes the four fields in the order getSeiseki reads them: point 12, win 3, loss 1,
            // draw 0 becomes "12,3,1,0" under the key from getUser().
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder sb = new StringBuilder();
            sb.Append(user.getPoint()).Append(",").Append(user.getWin()).Append(",").Append(user.getLoss()).Append(",").Append(user.getDraw());
            WritePrivateProfileString("対戦成績", user.getUser(), sb.ToString(), dirPath + "\\setting.ini");
        }

        ///<summary>
        /// 対戦ランダム性を読み込む
        //  戻り値 randomNess
        /// </summary>
        public static string getRandNess()
        {
            // Key RandomNess in section GameLevel, returned as text.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("GameLevel", "RandomNess", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// 対戦ランダム性を保存する
        /// </summary>
        public static void setRandNess(string randomNess)
        {
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("GameLevel", "RandomNess", randomNess, dirPath + "\\setting.ini");
        }

        #region 盤サイズ
        ///<summary>
        /// 盤サイズを読み込む
        //  戻り値 size
        /// </summary>
        public static string getSize()
        {
            // Section WindowSize, key size; the string format is set by the caller.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("WindowSize", "size", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// 盤サイズを保存する
        /// </summary>
        public static void setSize(string size)
        {
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("WindowSize", "size", size, dirPath + "\\setting.ini");
        }
        #endregion

        #region 表示場所
        ///<summary>
        /// フレームの表示場所を読み込む
        //  戻り値 Location
        /// </summary>
        public static string getLocation()
        {
            // Section WindowLocation, key Location; the string format is set by the caller.
            string dirPath = Directory.GetCurrentDirectory();
            StringBuilder returnBuffer = new StringBuilder(1024);
            GetPrivateProfileString("WindowLocation", "Location", "ありません", returnBuffer, Convert.ToUInt32(returnBuffer.Capacity), dirPath + "\\setting.ini");

            return returnBuffer.ToString();
        }
        ///<summary>
        /// フレームの表示場所を保存する
        /// </summary>
        public static void setLocation(string location)
        {
            string dirPath = Directory.GetCurrentDirectory();
            WritePrivateProfileString("WindowLocation", "Location", location, dirPath + "\\setting.ini");
        }

        #endregion


        #endregion
    }
}
