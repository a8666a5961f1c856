/*
 * Runs an external game engine, whose path comes from Settei.getPath, and talks to it through
 * redirected standard input and output. open starts the engine with an asynchronous line handler
 * that sends each output line, according to ed.edaxMode, to readAnalyze, readBookAnalyze or
 * readHint. Those parse fixed-column text into state shared on the edaxGUI form: iAnalyze,
 * bookinfo, the flags and the labels. Most other methods write one text command per call.
 * createNewProcess starts a process with no asynchronous reader, and bookHint, show and the
 * two-argument hint read its output synchronously. .NET throws if synchronous reads are mixed with
 * BeginOutputReadLine on one process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace edaxGUI {
    class edaxProcess {
        /// <summary>
        /// Starts the engine with all three streams redirected and no window. Redirection requires
        /// UseShellExecute to be false. The output handler is attached before BeginOutputReadLine,
        /// so no line reaches the reader before a handler exists. The returned Process must be used
        /// only with the command-writing methods, not the synchronous readers.
        /// </summary>
        public static Process open(edaxGUI ed) {
            Process p = new Process();
            p.StartInfo.FileName = Settei.getPath();
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;

            p.OutputDataReceived += ( sender, ev ) => {
                // Runs on a thread-pool thread, so every control change below goes through Invoke.
                // edaxMode picks the parser: "a" is game analysis, "ba" is book analysis and "" is
                // hints and normal play. In the two analysis modes the prompt line ">" and empty
                // lines are dropped before parsing. In hint mode readHint sees them, because ">"
                // there means the engine is idle. The null line that follows the engine's exit is
                // dropped in every mode.
                if (ev.Data == null)
                {
                    return;
                }
                if (ed.edaxMode == "a" && !ev.Data.Equals(">") && !ev.Data.Equals(""))
                {
                    edaxProcess.readAnalyze(ev,ed);
                }
                else if (ed.edaxMode == "ba" && !ev.Data.Equals(">") && !ev.Data.Equals(""))
                {
                    edaxProcess.readBookAnalyze(ev, ed);
                }
                else if (ed.edaxMode == "")
                {
                    
                    edaxProcess.readHint(ev,ed);
                }
            };
            // Start must come before the Begin*ReadLine calls, which throw on a process that has
            // not started.
            p.Start();
            p.BeginOutputReadLine();
            // Standard error is read asynchronously with no handler attached, so its pipe keeps
            // being emptied and the engine is not blocked by a full error buffer.
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>
        /// Second pass of an analysis, reached after readAnalyze switches the mode to "ba". Each
        /// move line overwrites the iAnalyze entry readAnalyze created for the same move, using
        /// fixed columns: 0-2 move number, 19-20 move, 25-27 score, 35-37 best score and 43-44 best
        /// move.
        /// </summary>
        public static void readBookAnalyze(DataReceivedEventArgs ev,edaxGUI ed)
        {
            int num;

            // Lines whose columns 1-2 are not a number, such as headers, are ignored. num is also
            // the signal that ends the pass.
            if (int.TryParse(ev.Data.Substring(1,2).Trim(), out num)) {
                // Maps the engine's move number to the list index. With 60 entries, move 60 gives
                // index 0 and move 1 gives index 59, which matches the arrival order in which
                // readAnalyze appended them.
                int rev = ed.iAnalyze.Count - Convert.ToInt32(ev.Data.Substring(0, 3).Trim());
                // An upper-case letter in the move column marks Black's move. The else branch
                // handles White with every score negated.
                if( Char.IsUpper(Convert.ToChar(ev.Data.Substring(19, 1))) )
                {
                    ed.iAnalyze[rev].turn = EdaxConst.STURN_BLACK;
                    // Without a "%" on the line the entry is marked as a book line, which replaces
                    // the perfect marking readAnalyze may have set.
                    if (ev.Data.IndexOf( "%" ) == -1)
                    {
                        ed.iAnalyze[rev].bookOrPerfect = EdaxConst.BOOK;
                        ed.iAnalyze[rev].detail = EdaxConst.MSGBOOK;
                    }
                    int value = Convert.ToInt32(ev.Data.Substring(25, 3).Trim());
                    // Only lines of 45 characters or more carry the best-move columns. Shorter
                    // lines update just the played move and score.
                    if (ev.Data.Length >= 45)
                    {
                        int bestValue = Convert.ToInt32(ev.Data.Substring(35, 3).Trim());
                        // Here the best move is recorded when its score is at least the played
                        // score, so ties also count. In readAnalyze the condition is strictly
                        // greater.
                        if (value <= bestValue)
                        {
                            if (bestValue >= 0)
                            {
                                ed.iAnalyze[rev].bestValue = "+" + Convert.ToString(bestValue);
                            }
                            else
                            {
                                ed.iAnalyze[rev].bestValue = Convert.ToString(bestValue);
                            }
                            ed.iAnalyze[rev].bestKifu = ev.Data.Substring(43, 2).ToUpper();

                           
                            // "Mistake" is case-sensitive, so it does not match "Possible
                            // mistake". "Edax disagrees strongly" must be tested before "Edax
                            // disagrees", because the shorter text is contained in the longer one.
                            if (ev.Data.IndexOf("Mistake") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.MISTAKE;
                            }
                            else if (ev.Data.IndexOf("Possible mistake") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.IMPMISTAKE;
                            }
                            else if (ev.Data.IndexOf("Edax disagrees strongly") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.STRONGDES;
                            }
                            else if (ev.Data.IndexOf("Edax disagrees") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.DESAGREE;
                            }
                        }
                        else if (ed.iAnalyze[rev].bestKifu != ev.Data.Substring(19, 2).ToUpper())
                        {
                            ed.iAnalyze[rev].bestKifu = null;
                            ed.iAnalyze[rev].bestValue = null;
                        }
                    }
                    

                    // Zero and positive scores get a "+" prefix: 4 becomes "+4", 0 becomes "+0"
                    // and -6 stays "-6". The list and the later Convert.ToInt32 rely on this form.
                    if (value >= 0)
                    {
                        ed.iAnalyze[rev].value = "+" + Convert.ToString(value);
                    }
                    else
                    {
                        ed.iAnalyze[rev].value = Convert.ToString(value);
                    }
                    ed.iAnalyze[rev].kifu = ev.Data.Substring(19, 2).ToUpper();
                }
                else
                {
                    ed.iAnalyze[rev].turn = EdaxConst.STURN_WHITE;
                    if (ev.Data.IndexOf("%") == -1)
                    {
                        ed.iAnalyze[rev].bookOrPerfect = EdaxConst.BOOK;
                        ed.iAnalyze[rev].detail = EdaxConst.MSGBOOK;
                    }
                    // White's raw score is negated on storage. For example, " 6" is stored as -6
                    // and is flipped back when the list is built.
                    int value = Convert.ToInt32(ev.Data.Substring(25, 3).Trim()) * -1;
                    if (ev.Data.Length >= 45)
                    {
                        int bestValue = Convert.ToInt32(ev.Data.Substring(35, 3).Trim()) * -1;
                        // After negation this is the same test as the Black branch on raw values.
                        // Raw 4 against raw best 6 gives -4 >= -6, so the best move is recorded.
                        if (value >= bestValue)
                        {
                            if (bestValue >= 0)
                            {
                                ed.iAnalyze[rev].bestValue = "+" + Convert.ToString(bestValue);
                            }
                            else
                            {
                                ed.iAnalyze[rev].bestValue = Convert.ToString(bestValue);
                            }
                            ed.iAnalyze[rev].bestKifu = ev.Data.Substring(43, 2).ToUpper();


                            
                            if (ev.Data.IndexOf("Mistake") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.MISTAKE;
                            }
                            else if (ev.Data.IndexOf("Possible mistake") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.IMPMISTAKE;
                            }
                            else if (ev.Data.IndexOf("Edax disagrees strongly") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.STRONGDES;
                            }
                            else if (ev.Data.IndexOf("Edax disagrees") != -1)
                            {
                                ed.iAnalyze[rev].detail = EdaxConst.DESAGREE;
                            }
                        }
                        else if (ed.iAnalyze[rev].bestKifu != ev.Data.Substring(19, 2).ToUpper())
                        {
                            ed.iAnalyze[rev].bestKifu = null;
                            ed.iAnalyze[rev].bestValue = null;
                        }
                    }

                    
                    if (value >= 0)
                    {
                        ed.iAnalyze[rev].value = "+" + Convert.ToString(value);
                    }
                    else
                    {
                        ed.iAnalyze[rev].value = Convert.ToString(value);
                    }
                    ed.iAnalyze[rev].kifu = ev.Data.Substring(19, 2).ToUpper();
                }
                // The move-1 line containing "book" is treated as the last line of the pass. It
                // shows the results and returns the mode to hint handling.
                if (num == 1 && ev.Data.IndexOf("book") != -1)
                {
                    int listCount = 1;
                    // Invoke blocks this reader thread until the UI thread has opened the Analyzer
                    // window and stored it in azBf.
                    ed.lblEdaxStatus.Invoke(new MethodInvoker(() =>
                    {
                        ed.lblEdaxStatus.Text = "";
                        Analyzer rb = new Analyzer(ed.iAnalyze);
                        rb.Show();
                        ed.azBf = rb;
                    }));
                    ed.listDetail.Invoke(new MethodInvoker(() =>
                    {
                        ed.listDetail.Items.Clear();
                        // Walks from the last index to the first, so row 1 is index Count-1, which
                        // holds move 1 under the mapping above.
                        for (int i = ed.iAnalyze.Count - 1; i >= 0; i--)
                        {
                            int val;
                            // White's entries are negated again in place, which restores the
                            // engine's raw sign. Running this loop twice over the same list would
                            // flip them back. Convert.ToInt32 accepts the "+" prefix.
                            if (ed.iAnalyze[i].turn == EdaxConst.STURN_WHITE)
                            {
                                val = Convert.ToInt32(ed.iAnalyze[i].value) * -1;
                                if (val >= 0)
                                {
                                    ed.iAnalyze[i].value = "+" + Convert.ToString(val);
                                }
                                else
                                {
                                    ed.iAnalyze[i].value = Convert.ToString(val);
                                }

                                // bestValue is null when it was never set or was cleared above, so
                                // it is only converted when it holds text.
                                if (ed.iAnalyze[i].bestValue != null && ed.iAnalyze[i].bestValue.Trim() != string.Empty)
                                {
                                    val = Convert.ToInt32(ed.iAnalyze[i].bestValue) * -1;
                                    if (val >= 0)
                                    {
                                        ed.iAnalyze[i].bestValue = "+" + Convert.ToString(val);
                                    }
                                    else
                                    {
                                        ed.iAnalyze[i].bestValue = Convert.ToString(val);
                                    }
                                }
                            }

                            ListViewItem itemX = new ListViewItem();
                            itemX.Text = Convert.ToString(listCount);
                            itemX.SubItems.Add(ed.iAnalyze[i].kifu);
                            itemX.SubItems.Add(ed.iAnalyze[i].value);
                            itemX.SubItems.Add(ed.iAnalyze[i].bestKifu);
                            itemX.SubItems.Add(ed.iAnalyze[i].bestValue);
                            itemX.SubItems.Add(ed.iAnalyze[i].detail);
                            itemX.SubItems.Add(ed.iAnalyze[i].turn);
                            // This is already on the UI thread, so this inner Invoke runs its
                            // delegate at once and rows are added in loop order.
                            ed.listDetail.Invoke(new MethodInvoker(() =>
                            {
                                ed.listDetail.Items.Add(itemX);
                            }));
                            listCount++;
                        }
                    }));
                    // Set only after both Invokes have returned, so later lines go to readHint
                    // only once the list is complete.
                    ed.edaxMode = "";
                }
            }
        }

        /// <summary>
        /// First pass of an analysis. Each move line appends a new AnalyzeVo to iAnalyze in arrival
        /// order, and readBookAnalyze later indexes that order.
        /// </summary>
        public static void readAnalyze(DataReceivedEventArgs ev,edaxGUI ed) {
            // A line containing "rejections" ends this pass. The switch happens only from "a", so
            // later such lines in another mode change nothing.
            if (ev.Data.IndexOf("rejections") != -1)
            {
                if (ed.edaxMode == "a")
                {
                    ed.edaxMode = "ba";
                }
            }
            else
            {
                // The move number only filters out non-move lines here. The entry is located later
                // by its position in the list.
                if (int.TryParse(ev.Data.Substring(1,2).Trim(), out int num)) {
                        
                    // Any line containing "PA", in any case, adds no entry. The list then holds
                    // fewer entries than the engine's move count, and the index arithmetic in
                    // readBookAnalyze depends on that.
                    if (ev.Data.ToUpper().IndexOf("PA") != -1)
                    {
                        
                    }
                    else
                    {
                        AnalyzeVo av = new AnalyzeVo();
                        if(Char.IsUpper(Convert.ToChar(ev.Data.Substring(19, 1))) )
                        {
                            av.turn = EdaxConst.STURN_BLACK;
                            // Without a "%" the line is marked PERFECT in this pass.
                            // readBookAnalyze marks such lines as BOOK instead.
                            if (ev.Data.IndexOf("%") == -1)
                            {
                                av.bookOrPerfect = EdaxConst.PERFECT;
                                av.detail = EdaxConst.MSGPER;
                            }
                            int value = Convert.ToInt32(ev.Data.Substring(25, 3).Trim());
                            if (ev.Data.Length >= 45)
                            {
                                int bestValue = Convert.ToInt32(ev.Data.Substring(35, 3).Trim());
                                // Strictly better only: when the best score equals the played
                                // score, no best move or mistake label is stored.
                                if (value < bestValue)
                                {
                                    if (bestValue >= 0)
                                    {
                                        av.bestValue = "+" + Convert.ToString(bestValue);
                                    }
                                    else
                                    {
                                        av.bestValue = Convert.ToString(bestValue);
                                    }
                                
                                    av.bestKifu = ev.Data.Substring(43, 2).ToUpper();

                                    if (ev.Data.IndexOf("Mistake") != -1)
                                    {
                                       av.detail = EdaxConst.MISTAKE;
                                    }else if(ev.Data.IndexOf("Possible mistake") != -1)
                                    {
                                        av.detail = EdaxConst.IMPMISTAKE;
                                    }else if(ev.Data.IndexOf("Edax disagrees strongly") != -1)
                                    {
                                        av.detail = EdaxConst.STRONGDES;
                                    }else if(ev.Data.IndexOf("Edax disagrees") != -1)
                                    {
                                        av.detail = EdaxConst.DESAGREE;
                                    }
                                }
                            }
                            if (value >= 0)
                            {
                                av.value = "+" + Convert.ToString(value);
                            }
                            else
                            {
                                av.value = Convert.ToString(value);
                            }
                            av.kifu = ev.Data.Substring(19, 2).ToUpper();
                        }
                        else
                        {
                            av.turn = EdaxConst.STURN_WHITE;
                            if (ev.Data.IndexOf("%") == -1)
                            {
                                av.bookOrPerfect = EdaxConst.PERFECT;
                                av.detail = EdaxConst.MSGPER;
                            }
                            // White's scores are stored negated, as in readBookAnalyze, and the
                            // listing step restores their sign.
                            int value = Convert.ToInt32(ev.Data.Substring(25, 3).Trim()) * -1;
                            if (ev.Data.Length >= 45)
                            {
                                int bestValue = Convert.ToInt32(ev.Data.Substring(35, 3).Trim()) * -1;
                                // Undoing the negation compares the raw scores, so this is the
                                // same strict test as the Black branch.
                                if (value * -1 < bestValue * -1)
                                {
                                    if (bestValue >= 0)
                                    {
                                        av.bestValue = "+" + Convert.ToString(bestValue);
                                    }
                                    else
                                    {
                                        av.bestValue = Convert.ToString(bestValue);
                                    }

                                    av.bestKifu = ev.Data.Substring(43, 2).ToUpper();
                                    if (ev.Data.IndexOf("Mistake") != -1)
                                    {
                                        av.detail = EdaxConst.MISTAKE;
                                    }
                                    else if (ev.Data.IndexOf("Possible mistake") != -1)
                                    {
                                        av.detail = EdaxConst.IMPMISTAKE;
                                    }
                                    else if (ev.Data.IndexOf("Edax disagrees strongly") != -1)
                                    {
                                        av.detail = EdaxConst.STRONGDES;
                                    }
                                    else if (ev.Data.IndexOf("Edax disagrees") != -1)
                                    {
                                        av.detail = EdaxConst.DESAGREE;
                                    }
                                }
                            }
                            if (value >= 0)
                            {
                                av.value = "+" + Convert.ToString(value);
                            }
                            else
                            {
                                av.value = Convert.ToString(value);
                            }
                            av.kifu = ev.Data.Substring(19, 2).ToUpper();
                        }
                        ed.iAnalyze.Add(av);
                        
                    }
                }
            }
        }

        /// <summary>
        /// Handles every line in hint and play mode. Branches are chosen by the first matching text
        /// in the order written, so a line matching several patterns takes the earliest branch.
        /// </summary>
        public static void readHint(DataReceivedEventArgs ev,edaxGUI ed)
        {
            // The bare prompt means the engine is idle, so the per-square score, used and depth
            // labels are cleared. The first prompt also clears flgFirstLoad, which unlocks the
            // analyze, hint and book commands guarded by it.
            if (ev.Data.Equals(">"))
            {
                
                
                    ed.lblEdaxStatus.Invoke(new MethodInvoker(() =>
                    {
                        ed.clearLabel(ed.scores);
                        ed.clearLabel(ed.used);
                        ed.clearLabel(ed.depths);
                        if (ed.flgFirstLoad)
                        {
                            ed.flgFirstLoad = false;
                            ed.lblEdaxStatus.Text = "";
                        }

                    }));
                
                
            }
            else if (ev.Data.IndexOf("Edax plays") != -1)
            {
                // Counts the moves played so far, since kifu holds two characters per move: "f5d6"
                // gives 2. It is taken before the board is updated and used as the undo target.
                int i = ed.kifu.Length / 2;
                ed.com_move = ev.Data.Replace("Edax plays ", "").Trim();
                StringBuilder sb = new StringBuilder();
                // putBoard receives the two converted coordinates joined by a comma.
                sb.Append(Util.ConvertKifuToIntAll(ed.com_move)[0]);
                sb.Append(",");
                sb.Append(Util.ConvertKifuToIntAll(ed.com_move)[1]);
                // The board is redrawn on the UI thread: drawn from this thread it raced the
                // window's painting and ended the program under Mono.
                ed.Invoke(new MethodInvoker(() => ed.putBoard(sb.ToString())));

                ed.CmdEnableTrue();

                if (ed.bookPlay.Checked)
                {
                    // In book play, the absolute gap between the opening score and the latest
                    // score is compared with the allowed bookPlayCount. With an opening score of
                    // 4, a latest score of -2 and a setting of 3, the gap is 6, which exceeds 3.
                    // The dialog then shows -6 and -3.
                    if (ed.bookPlayCount < Math.Abs(ed.bookPlayMoveScore - ed.bookPlayShokiScore))
                    {
                        DialogResult result = MessageBox.Show("評価差：(" + (Math.Abs(ed.bookPlayMoveScore - ed.bookPlayShokiScore) * -1).ToString() + ")設定：(" + (ed.bookPlayCount * -1).ToString() + ")ミスです。やり直ししますか？", "確認", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // Yes returns the game to move i-1 through kifuNumGo on the UI thread.
                            ed.Invoke(new MethodInvoker(() => ed.kifuNumGo(i - 1)));
                        }
                        else if (result == DialogResult.No)
                        {
                            // No turns off both engine sides and book play and clears com_turn, so
                            // the engine plays no further moves.
                            ed.Invoke(new MethodInvoker(() =>
                            {
                                ed.edaxBlack.Checked = false;
                                ed.edaxWhite.Checked = false;
                                ed.edaxNo.Checked = true;
                                ed.bookPlay.Checked = false;
                            }));
                            ed.com_turn = EdaxConst.TURN_NON;
                        }
                    }
                }
            }
            else if (ev.Data.IndexOf("Level:") != -1)
            {
                // A "Level:" line starts a new BookInfo. The lines that follow fill it, so they
                // must come after it, or they write into a stale or null object.
                ed.bookinfo = new BookInfo();
                ed.bookinfo.bookLevel = ev.Data.Replace("Level: ", "");
            }
            else if (ev.Data.IndexOf("full games") != -1)
            {
                int sEdaxIndex = ev.Data.IndexOf("full games");
                if (sEdaxIndex != -1)
                {
                    // The count is the text from column 7 up to "full games". Each percentage is
                    // then cut from between two markers. For "... with 52% win, 10% draw, 38%
                    // loss", winPer is "52%", drawPer is "10%" and lossPer is "38%".
                    ed.bookinfo.bookSolveNum = ev.Data.Substring(7, (sEdaxIndex - 7)).Trim();
                    if (ev.Data.IndexOf("with ") != -1)
                    {
                        sEdaxIndex = ev.Data.IndexOf("with ");
                        int eEdaxIndex = ev.Data.IndexOf(" win");
                        ed.bookinfo.winPer = ev.Data.Substring(sEdaxIndex + 5, (eEdaxIndex - (sEdaxIndex + 5)));
                        sEdaxIndex = ev.Data.IndexOf("draw, ");
                        eEdaxIndex = ev.Data.IndexOf(" loss");
                        ed.bookinfo.lossPer = ev.Data.Substring(sEdaxIndex + 6, (eEdaxIndex - (sEdaxIndex + 6)));
                        sEdaxIndex = ev.Data.IndexOf("win, ");
                        eEdaxIndex = ev.Data.IndexOf(" draw");
                        ed.bookinfo.drawPer = ev.Data.Substring(sEdaxIndex + 5, (eEdaxIndex - (sEdaxIndex + 5)));
                    }
                    
                }
            }
            else if (ev.Data.IndexOf("incomplete") != -1)
            {
                // The "incomplete" line is the last of the block. It completes bookNum and then
                // shows all the collected fields as the single row of listBookInfo.
                int sEdaxIndex = ev.Data.IndexOf("incomplete");
                ed.bookinfo.bookNum = ev.Data.Substring(7, (sEdaxIndex - 7)).Trim();
                
                    ed.Invoke(new MethodInvoker(() =>
                    {
                        ed.listBookInfo.Items.Clear();
                        ListViewItem itemX = new ListViewItem();
                        itemX.Text = ed.bookinfo.bookSolveNum;
                        itemX.SubItems.Add(ed.bookinfo.bookNum);
                        itemX.SubItems.Add(ed.bookinfo.winPer);
                        itemX.SubItems.Add(ed.bookinfo.lossPer);
                        itemX.SubItems.Add(ed.bookinfo.drawPer);
                        itemX.SubItems.Add(ed.bookinfo.bookLevel);
                        ed.listBookInfo.Items.Add(itemX);
                        ed.listBookInfo.Refresh();

                    }));

                
            }
            else if (ev.Data.IndexOf("*** Game Over ***") != -1)
            {

                // In book play, reaching the end of the game ends book play and turns off the
                // engine sides. Because com_turn becomes TURN_NON, the result dialog below is
                // skipped.
                if (ed.bookPlay.Checked)
                {
                    MessageBox.Show("おめでとう！Edaxから打ち切った!");
                    ed.Invoke(new MethodInvoker(() =>
                    {
                        ed.edaxBlack.Checked = false;
                        ed.edaxWhite.Checked = false;
                        ed.edaxNo.Checked = true;
                        ed.bookPlay.Checked = false;
                    }));
                    ed.com_turn = EdaxConst.TURN_NON;
                }

                ed.flgThinking = false;
                ed.lblEdaxStatus.Invoke(new MethodInvoker(() =>
                {
                    ed.lblEdaxStatus.Text = "";
                }));
                // The winner is decided from the disc counts shown in the two labels, so those
                // labels must be current when this line arrives.
                if (ed.com_turn != EdaxConst.TURN_NON)
                {
                    int b = Convert.ToInt32(ed.lblBlackNum.Text);
                    int w = Convert.ToInt32(ed.lblWhiteNum.Text);
                    if(b > w)
                    {
                        MessageBox.Show("Black Win!", "Result");
                    }else if( w > b)
                    {
                        MessageBox.Show("White Win!","Result");
                    }
                    else
                    {
                        MessageBox.Show("Draw Game!", "Result");
                    }
                    ed.Invoke(new MethodInvoker(() =>
                    {
                        ed.edaxBlack.Checked = false;
                        ed.edaxWhite.Checked = false;
                        ed.edaxNo.Checked = true;
                    }));
                    ed.com_turn = EdaxConst.TURN_NON;
                }
            }
            else if (!ev.Data.Equals("") && ev.Data.Length >= 75)
            {
                string score = ev.Data.Substring(8, 3);
                string depth = ev.Data.Substring(0, 2);
                // Removes a leading zero after the sign: "+04" becomes "+4 " and "-08" becomes "-8
                // ". "+0 " is left as it is, because the replacement would turn it into "+ ",
                // which does not parse.
                if (score != "+0 ")
                {
                    score = score.Replace("+0", "+");
                    score = score.Replace("-0", "-");
                    score = score.PadRight(3, ' ');
                }

                // Separator lines come in pairs around a search. Each one toggles flgThinking: the
                // first shows the thinking message and the second clears it.
                if (ev.Data.IndexOf("------+") != -1)
                {
                    if (ed.flgThinking)
                    {
                        ed.flgThinking = false;
                        ed.lblEdaxStatus.Invoke(new MethodInvoker(() =>
                        {
                            ed.lblEdaxStatus.Text = "";
                        }));
                    }
                    else
                    {
                        ed.flgThinking = true;
                        ed.lblEdaxStatus.Invoke(new MethodInvoker(() => {
                            ed.lblEdaxStatus.Text = "EDAXが考え中です。しばらくお待ちください・・";
                        }));
                    }
                }




                // int.TryParse accepts the leading sign and the trailing pad space. A score column
                // that is not numeric skips the label update.
                if (int.TryParse(score, out int num))
                {
                    if (ed.bookPlay.Enabled)
                    {
                        // Overwritten on every parsed line, so after a search it holds the score
                        // of the last line read. It is negated when Black is to move.
                        ed.bookPlayMoveScore = num;
                        if (ed.turn == EdaxConst.TURN_BLACK)
                        {
                            ed.bookPlayMoveScore = ed.bookPlayMoveScore * -1;
                        }
                    }
                    // The first score read after bookPlayShokiFlg is raised becomes the reference
                    // score for the book-play comparison, and the flag is cleared so only that
                    // first score is used.
                    if (ed.bookPlay.Enabled && ed.bookPlayShokiFlg)
                    {
                        ed.bookPlayShokiScore = num;
                        ed.bookPlayShokiFlg = false;
                        if (ed.turn == EdaxConst.TURN_BLACK)
                        {
                            ed.bookPlayShokiScore = ed.bookPlayShokiScore * -1;
                        }
                    }



                    string kifu = ev.Data.Substring(52, 3);

                    int index = Util.ConvertKifuToInt(kifu);

                    ed.scores[index].Invoke(new MethodInvoker(() => {
                        ed.scores[index].Text = score;
                        ed.scores[index].Refresh();
                    }));
                    // A depth column of "bo" marks a book move, which is shown in sky blue with
                    // "(book)". Other lines show their depth, or the configured level when the
                    // depth is blank, in lime for scores of zero or more and in orange otherwise.
                    if (!depth.Equals("bo"))
                    {
                        ed.depths[index].Invoke(new MethodInvoker(() => {
                            if (depth.Trim().Equals(""))
                            {
                                ed.depths[index].Text = "(" + ed.level + ")";
                            }
                            else
                            {
                                ed.depths[index].Text = "(" + depth + ")";
                            }

                            ed.depths[index].Refresh();
                        if (Convert.ToInt32(score) >= 0)
                        {
                            ed.scores[index].ForeColor = System.Drawing.Color.Lime;
                            ed.depths[index].ForeColor = System.Drawing.Color.Lime;
                        }
                        else
                        {
                            ed.scores[index].ForeColor = System.Drawing.Color.Orange;
                            ed.depths[index].ForeColor = System.Drawing.Color.Orange;
                        }
                        }));
                    }
                    else
                    {
                        ed.depths[index].Invoke(new MethodInvoker(() => {
                            ed.scores[index].ForeColor = System.Drawing.Color.SkyBlue;
                            ed.depths[index].ForeColor = System.Drawing.Color.SkyBlue;
                            ed.depths[index].Text = "(book)";
                            ed.depths[index].Refresh();
                        }));
                    }
                }
            }
        }



        /// <summary>
        /// Size in bytes of the engine executable. FileInfo.Length throws if the file does not
        /// exist.
        /// </summary>
        public static long getSize() {
            FileInfo fi = new FileInfo(Settei.getPath());
            return fi.Length;
        }

        public static void setMode(string mode, Process p) {
            // Each command is one line. WriteLine supplies the line end the engine reads as the
            // end of a command.
            p.StandardInput.WriteLine("mode " + mode);
        }

        public static void quit(Process p) {
            p.StandardInput.WriteLine("quit");
        }

        public static void setBookDepth(string depth, Process p) {
            p.StandardInput.WriteLine("book depth " + depth);
        }

        public static void setVerbose(string verbose, Process p) {
            p.StandardInput.WriteLine("verbose " + verbose);
        }

        public static void setLevel(string level, Process p) {
            p.StandardInput.WriteLine("level " + level);
        }

        public static void setRandomness(string value, Process p) {
            p.StandardInput.WriteLine("book randomness " + value);
        }

        /// <summary>
        /// Sends "new" before "play", so the move string is replayed from a fresh board instead of
        /// being added to the current game.
        /// </summary>
        public static void play(string put, Process p) {
            p.StandardInput.WriteLine("new");
            p.StandardInput.WriteLine("play " + put);
        }
        public static void undo(Process p) {
            p.StandardInput.WriteLine("undo");
        }

        public static void setBoard(string value, Process p) {
            p.StandardInput.WriteLine("setboard " + value);
        }

        public static void redo(Process p) {
            p.StandardInput.WriteLine("redo");
        }

        public static void newBoard(Process p) {
            p.StandardInput.WriteLine("init");
        }
        public static void newBoardforSetBoard(Process p) {
            p.StandardInput.WriteLine("new");
        }

        public static void playGo(Process p) {
            p.StandardInput.WriteLine("go");
        }

        /// <summary>
        /// Uses the same start settings as open but attaches no handler and starts no asynchronous
        /// reads. That leaves its output to the synchronous readers bookHint, show and hint(int,
        /// Process).
        /// </summary>
        public static Process createNewProcess() {
            Process p = new Process();
            p.StartInfo.FileName = Settei.getPath();
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.Start();
            return p;
        }

        public static void analyze(Process p, edaxGUI ed) {
            // Analysis and the other guarded commands are sent only after the first idle prompt
            // has cleared flgFirstLoad. Earlier calls are dropped without any notice.
            if (!ed.flgFirstLoad)
            {
                p.StandardInput.WriteLine("a");
            }
        }

        public static void bookAnalyze(Process p, edaxGUI ed) {
            if (!ed.flgFirstLoad)
            {
                p.StandardInput.WriteLine("book a");
            }
        }

        public static void bookStore(Process p, edaxGUI ed) {
            if (!ed.flgFirstLoad)
            {
                p.StandardInput.WriteLine("book store");
            }
        }

        public static void setCore(string coreNum, Process p) {
            p.StandardInput.WriteLine("n " + coreNum);
        }

        public static void deviate(Process p) {
            p.StandardInput.WriteLine("book deviate");
        }

        public static void bookNew(string level, string depth, Process p) {
            p.StandardInput.WriteLine("book new " + level + " " + depth);
        }

        public static void bookFix(Process p) {
            p.StandardInput.WriteLine("book fix");
        }

        public static void enhance(Process p) {
            p.StandardInput.WriteLine("book enhance");
        }

        public static void bookShow(Process p, edaxGUI ed) {
            if (!ed.flgFirstLoad)
            {
                p.StandardInput.WriteLine("book show");
            }
        }

        /// <summary>
        /// Sends "book show" and reads its reply synchronously. It returns the move list and sets
        /// bestScore from the line after "Level:", or returns null if no such line is found within
        /// the read budget.
        /// </summary>
        public static string[] bookHint(Process p, ref string bestScore) {
            string[] moves=null;
            p.StandardInput.WriteLine("book show");

            // Reads at most 16 lines, and the count restarts whenever a line is skipped below.
            for (int i = 0; i < 16; i++)
            {
                // After 10 lines, the read stops when nothing is buffered, instead of blocking in
                // ReadLine.
                if (i > 10 && p.StandardOutput.Peek() == -1)
                {
                    break;
                }
                string outPut = p.StandardOutput.ReadLine();
                // If the first line is not the echo of the command, one more line is read and the
                // count starts over.
                if (i == 0 && outPut.IndexOf("book show") == -1)
                {
                    outPut = p.StandardOutput.ReadLine();
                    i = 0;
                }
                // Lines containing both "%" and "@" are skipped, and the count starts over.
                if (outPut.IndexOf("%") != -1 && outPut.IndexOf("@") != -1)
                {
                    outPut = p.StandardOutput.ReadLine();
                    i = 0;
                }
                // The two lines after "Level:" hold the best score, whose first word is kept, and
                // the moves, which are split on spaces.
                if (outPut.IndexOf("Level:") != -1)
                {
                    bestScore = p.StandardOutput.ReadLine();
                    bestScore = bestScore.Replace("Best score: ", "");
                    bestScore = bestScore.Split(' ')[0];
                    
                    outPut = p.StandardOutput.ReadLine();
                    outPut = outPut.Replace("Moves: ", "");
                    
                    moves = outPut.Split(' ');
                    break;
                }
            }
            return moves;
        }
        public static void stop(Process p) {
            p.StandardInput.WriteLine("stop");
        }
        /// <summary>
        /// Asynchronous form: the search lines that follow are parsed by readHint through the
        /// handler attached in open.
        /// </summary>
        public static void hint(int hintNum, Process p, edaxGUI ed) {
            if (!ed.flgFirstLoad)
            {
                p.StandardInput.WriteLine("hint " + hintNum.ToString());
            }
        }

        /// <summary>
        /// Reads the replies already waiting on a process that has no async reader: turn is taken
        /// from the last one-line position, and a game-over line sets flgGameOver.
        /// </summary>
        public static void show(Process p, ref int turn, ref string kifu, ref bool flgGameOver) {
            while (p.StandardOutput.Peek() != -1)
            {
                string outPut = p.StandardOutput.ReadLine();
                if (outPut == null)
                {
                    break;
                }
                if (outPut.IndexOf("*** Game Over ***") != -1)
                {
                    flgGameOver = true;
                }
                else if (outPut.Length == 66 && outPut[64] == ' ')
                {
                    turn = outPut[65] == '*' ? EdaxConst.TURN_BLACK : EdaxConst.TURN_WHITE;
                }
            }
        }

        /// <summary>
        /// Sends "hint N" and reads its search block synchronously. Returns per square the score
        /// text, with ":book" appended on book lines, and null where no line names the square.
        /// </summary>
        public static string[] hint(int hintNum, Process p) {
            string[] hint = new string[64];
            p.StandardInput.WriteLine("hint " + hintNum.ToString());
            int separators = 0;
            // Stops after the second separator line, or when the stream ends and ReadLine returns
            // null.
            while (separators < 2)
            {
                string outPut = p.StandardOutput.ReadLine();
                if (outPut == null)
                {
                    break;
                }
                if (outPut.IndexOf("------+") != -1)
                {
                    separators++;
                }
                else if (separators == 1 && outPut.Length >= 75)
                {
                    string score = outPut.Substring(8, 3).Trim();
                    hint[Util.ConvertKifuToInt(outPut.Substring(52, 3))] = outPut.Substring(0, 2) == "bo" ? score + ":book" : score;
                }
            }
            return hint;
        }
    }
}
