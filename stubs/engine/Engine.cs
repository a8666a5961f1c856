// Stand-in for the Othello engine that the program drives. It speaks the text protocol written down
// in shared/engine-protocol.md (commands on stdin, replies on stdout), with its own small alpha-beta
// search (Search.cs) and its own small book kept in book.txt beside engine.exe.
// It is NOT the real engine: searches are shallow, the evaluation is plain and the book is tiny.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace EngineStandIn
{
    class BookGame
    {
        public List<int> Moves = new List<int>();
        public bool Full;
        public int Result; // final disc difference for black, full games only
    }

    class Engine
    {
        // Depth caps: midgame searches stop at MidCap plies, exact solves start at EndCap empties.
        const int MidCap = 8, EndCap = 13;
        // hint and go give up a deeper search after this many seconds and answer from the last depth done.
        const double TimeLimit = 0.9;
        const string Separator = "------+-----+--------------+-------------+----------+-------------------------";
        static readonly int[] FirstMoves = { 19, 26, 37, 44 }; // D3 C4 F5 E6
        const ulong StdBlack = (1UL << 28) | (1UL << 35), StdWhite = (1UL << 27) | (1UL << 36);

        readonly TextWriter output;
        readonly Searcher searcher = new Searcher();
        readonly Dictionary<(ulong, ulong, int, int), int> moveCache = new Dictionary<(ulong, ulong, int, int), int>();
        readonly Dictionary<(ulong, ulong, int), (int, int)> bestCache = new Dictionary<(ulong, ulong, int), (int, int)>();
        readonly Random random = new Random();
        readonly string bookPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "book.txt");

        // Game: start position, moves played from it (passes not listed), current position.
        ulong startB = StdBlack, startW = StdWhite; int startSide = 0;
        readonly List<int> moves = new List<int>();
        ulong black, white; int side; // side 0 = black to move

        int level = 24, bookLevel = 24, bookDepth = 36, randomness = 0;
        List<BookGame> book = new List<BookGame>();

        Engine(TextWriter output) { this.output = output; }

        static void Main()
        {
            var stdout = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            var engine = new Engine(stdout);
            engine.LoadBook();
            engine.Reset();
            stdout.WriteLine(">");
            string line;
            var stdin = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false), true);
            while ((line = stdin.ReadLine()) != null)
            {
                line = line.Trim(' ', '\t', '\r', '\uFEFF');
                if (line.Length == 0) continue;
                try
                {
                    if (!engine.Command(line)) break;
                }
                catch (Exception)
                {
                    stdout.WriteLine("Error in command");
                    stdout.WriteLine(">");
                }
            }
        }

        void Out(string s) { output.WriteLine(s); }

        // ---------- game state ----------

        bool Standard => startB == StdBlack && startW == StdWhite && startSide == 0;
        ulong P => side == 0 ? black : white;
        ulong O => side == 0 ? white : black;
        bool GameOver => Rules.Moves(P, O) == 0 && Rules.Moves(O, P) == 0;

        void Reset() { black = startB; white = startW; side = startSide; moves.Clear(); Normalize(); }

        /// <summary>Automatic pass: the side to move switches when only the other side can move.</summary>
        void Normalize()
        {
            if (Rules.Moves(P, O) == 0 && Rules.Moves(O, P) != 0) side ^= 1;
        }

        bool TryPlay(int sq)
        {
            ulong p = P, o = O;
            if (sq < 0 || (Rules.Moves(p, o) >> sq & 1) == 0) return false;
            ulong f = Rules.Flips(p, o, sq);
            p |= f | (1UL << sq); o &= ~f;
            if (side == 0) { black = p; white = o; } else { white = p; black = o; }
            side ^= 1;
            moves.Add(sq);
            Normalize();
            return true;
        }

        /// <summary>Positions (black, white, side) before each move of the game, then the current one.</summary>
        List<(ulong, ulong, int)> Replay()
        {
            var list = new List<(ulong, ulong, int)>();
            var played = new List<int>(moves);
            Reset();
            foreach (int sq in played) { list.Add((black, white, side)); TryPlay(sq); }
            list.Add((black, white, side));
            return list;
        }

        void PrintPosition()
        {
            var sb = new StringBuilder(66);
            for (int i = 0; i < 64; i++) sb.Append((black >> i & 1) != 0 ? '*' : (white >> i & 1) != 0 ? 'O' : '-');
            sb.Append(side == 0 ? " *" : " O");
            Out(sb.ToString());
            if (GameOver) Out("*** Game Over ***");
        }

        // ---------- commands ----------

        bool Command(string line)
        {
            string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = t[0].ToLowerInvariant(), rest = line.Substring(t[0].Length).Trim();
            int Arg(int i, int def) => t.Length > i && int.TryParse(t[i], out int v) ? v : def;
            switch (cmd)
            {
                case "quit": case "q": case "exit": return false;
                case "init": startB = StdBlack; startW = StdWhite; startSide = 0; Reset(); PrintPosition(); break;
                case "new": Reset(); PrintPosition(); break;
                case "play": Play(rest); PrintPosition(); break;
                case "setboard": SetBoard(rest); PrintPosition(); break;
                case "level": level = Math.Max(0, Math.Min(60, Arg(1, level))); break;
                case "hint": Out(">"); Hint(Math.Max(1, Arg(1, 1))); return true;
                case "go": Out(">"); Go(); return true;
                case "a": case "analyse": case "analyze": Analyse(false); break;
                // These four commands are accepted and do nothing in this stub, and their
                // arguments are ignored, whereas the engine this imitates acts on them. Commands
                // are read only between searches, so stop cannot cut a running hint or go short.
                case "stop": case "n": case "verbose": case "mode": break;
                case "book": if (!Book(t)) Out(rest == "" ? "Unknown book command" : "Unknown book command: " + rest); break;
                default: Out("Unknown command: " + t[0]); break;
            }
            Out(">");
            return true;
        }

        void Play(string text)
        {
            string s = text.Replace(" ", "").ToUpperInvariant();
            for (int i = 0; i < s.Length; i += 2)
            {
                string m = s.Substring(i, Math.Min(2, s.Length - i));
                if (m == "PS" || m == "--") continue; // passes are automatic
                if (!TryPlay(Rules.Parse(m)))
                {
                    Out("Illegal move: " + (m.Length > 8 ? m.Substring(0, 8) : m));
                    return;
                }
            }
        }

        void SetBoard(string text)
        {
            string s = text.Replace(" ", "");
            if (s.Length < 64) { Out("Bad board: 64 squares are needed"); return; }
            ulong b = 0, w = 0;
            for (int i = 0; i < 64; i++)
            {
                char c = char.ToUpperInvariant(s[i]);
                if (c == '*' || c == 'X' || c == 'B') b |= 1UL << i;
                else if (c == 'O' || c == 'W' || c == '0') w |= 1UL << i;
            }
            char sc = s.Length > 64 ? char.ToUpperInvariant(s[64]) : '*';
            startB = b; startW = w; startSide = sc == '*' || sc == 'X' || sc == 'B' ? 0 : 1;
            Reset();
        }

        // ---------- search helpers ----------

        static int Empties(ulong p, ulong o) => 64 - Rules.Pop(p | o);

        /// <summary>Search depth for a level: exact when few squares are left, else capped at MidCap.</summary>
        static int DepthFor(int lvl, int empties) =>
            empties <= Math.Min(lvl, EndCap) ? empties : Math.Max(1, Math.Min(lvl, MidCap));

        /// <summary>Shallower depths searched first, for move ordering through the table.</summary>
        static IEnumerable<int> Schedule(int depth, int empties)
        {
            int top = depth >= empties ? Math.Min(depth - 1, MidCap) : depth;
            for (int d = 2 - top % 2; d <= top; d += 2) yield return d;
            if (top != depth) yield return depth;
        }

        int MoveValue(ulong p, ulong o, int sq, int depth)
        {
            if (moveCache.Count > 1000000) { moveCache.Clear(); bestCache.Clear(); }
            var k = (p, o, sq, depth);
            if (!moveCache.TryGetValue(k, out int v)) moveCache[k] = v = searcher.MoveValue(p, o, sq, depth);
            return v;
        }

        /// <summary>Best value and move at the given depth; report gets each finished depth.</summary>
        (int, int) Best(ulong p, ulong o, int depth, Action<int, int, int> report = null)
        {
            var k = (p, o, depth);
            if (report == null && bestCache.TryGetValue(k, out var r)) return r;
            int move = -1, v = 0;
            foreach (int d in Schedule(depth, Empties(p, o)))
            {
                v = searcher.Root(p, o, d, move, out move);
                report?.Invoke(d, v, move);
            }
            return bestCache[k] = (v, move);
        }

        static string Score(int v) => (v < 0 ? "-" : "+") + Math.Abs(v).ToString("00");

        string ResultLine(string depth, int v, Stopwatch sw, ulong p, ulong o, int sq, int pvLength)
        {
            double secs = Math.Max(sw.Elapsed.TotalSeconds, 0.001);
            long nodes = searcher.Nodes;
            string time = $"{(int)secs / 60}:{secs % 60:00.000}";
            string mid = $"  {time,10} {nodes,14} {(long)(nodes / secs),11}".PadRight(41);
            var pv = searcher.PV(p, o, sq, side == 0, Math.Max(1, pvLength));
            return (depth.PadLeft(2) + "      " + Score(v) + mid + string.Join(" ", pv)).PadRight(79);
        }

        /// <summary>Book moves at the current position (legal ones only, from the standard start).</summary>
        HashSet<int> BookMoves()
        {
            var set = new HashSet<int>();
            if (!Standard) return set;
            if (moves.Count == 0) foreach (int m in FirstMoves) set.Add(m);
            foreach (var g in book)
                if (g.Moves.Count > moves.Count && StartsWith(g.Moves, moves, moves.Count)) set.Add(g.Moves[moves.Count]);
            ulong legal = Rules.Moves(P, O);
            set.RemoveWhere(m => (legal >> m & 1) == 0);
            return set;
        }

        static bool StartsWith(List<int> list, List<int> prefix, int n)
        {
            if (list.Count < n || prefix.Count < n) return false;
            for (int i = 0; i < n; i++) if (list[i] != prefix[i]) return false;
            return true;
        }

        // ---------- hint and go ----------

        void Hint(int count)
        {
            var sw = Stopwatch.StartNew();
            searcher.Nodes = 0;
            Out(Separator);
            if (!GameOver)
            {
                ulong p = P, o = O;
                int e = Empties(p, o), depth = DepthFor(level, e), bookD = DepthFor(bookLevel, e);
                var inBook = BookMoves();
                var legal = new List<int>();
                for (ulong m = Rules.Moves(p, o); m != 0; m &= m - 1) legal.Add(Rules.Lowest(m));
                var values = new Dictionary<int, int>();
                int done = 0;
                searcher.SetTimeLimit(TimeLimit);
                try
                {
                    foreach (int d in Schedule(depth, e))
                    {
                        var next = new Dictionary<int, int>();
                        foreach (int sq in legal.Where(x => !inBook.Contains(x)).OrderByDescending(x => values.TryGetValue(x, out int v) ? v : 0))
                            next[sq] = MoveValue(p, o, sq, d);
                        values = next; done = d;
                    }
                }
                catch (TimeoutException) { } // keep the last depth searched to its end
                finally { searcher.SetTimeLimit(0); }
                foreach (int sq in inBook) values[sq] = MoveValue(p, o, sq, bookD);
                foreach (var kv in values.OrderByDescending(x => x.Value).Take(count))
                {
                    bool fromBook = inBook.Contains(kv.Key);
                    Out(ResultLine(fromBook ? "bo" : done.ToString(), kv.Value, sw, p, o, kv.Key, fromBook ? bookD : done));
                }
            }
            Out(Separator);
        }

        void Go()
        {
            if (GameOver) { Out("*** Game Over ***"); return; }
            var sw = Stopwatch.StartNew();
            searcher.Nodes = 0;
            ulong p = P, o = O;
            int e = Empties(p, o), move;
            Out(Separator);
            var inBook = BookMoves();
            if (inBook.Count > 0)
            {
                int bookD = DepthFor(bookLevel, e);
                var values = inBook.ToDictionary(sq => sq, sq => MoveValue(p, o, sq, bookD));
                int best = values.Values.Max();
                var choice = values.Where(kv => kv.Value >= best - Math.Max(0, randomness)).Select(kv => kv.Key).OrderBy(x => x).ToList();
                move = randomness > 0 ? choice[random.Next(choice.Count)] : values.First(kv => kv.Value == best).Key;
                Out(ResultLine("bo", values[move], sw, p, o, move, bookD));
            }
            else
            {
                move = -1;
                searcher.SetTimeLimit(TimeLimit);
                try { Best(p, o, DepthFor(level, e), (d, v, sq) => { move = sq; Out(ResultLine(d.ToString(), v, sw, p, o, sq, d)); }); }
                catch (TimeoutException) { } // play the best move of the last depth searched to its end
                finally { searcher.SetTimeLimit(0); }
                if (move < 0) move = Rules.Lowest(Rules.Moves(p, o));
            }
            Out(Separator);
            TryPlay(move);
            Out("Edax plays " + Rules.Name(move));
            if (GameOver) Out("*** Game Over ***");
        }

        // ---------- analysis ----------

        /// <summary>
        /// "a" (search values) or "book a" (book values, book moves only). Columns: 0-2 number,
        /// 19-20 move, 25-27 value, 35-37 best value, 43-44 best move. No line holds the letters
        /// "pa" together, since the program's parser drops such lines as passes.
        /// </summary>
        void Analyse(bool fromBook)
        {
            var pos = Replay();
            int lines = 0, rejections = 0;
            for (int i = moves.Count - 1; i >= 0; i--)
            {
                if (fromBook && i > 0 && !(Standard && book.Any(g => StartsWith(g.Moves, moves, i + 1)))) continue;
                var (b, w, s) = pos[i];
                ulong p = s == 0 ? b : w, o = s == 0 ? w : b;
                int e = Empties(p, o), depth = DepthFor(fromBook ? bookLevel : level, e), played = moves[i];
                var (best, bestMove) = Best(p, o, depth);
                int v = played == bestMove ? best : MoveValue(p, o, played, depth);
                if (v >= best) { best = v; bestMove = played; }
                int diff = best - v;
                if (diff > 0) rejections++;
                string note = diff >= 8 ? "Mistake" : diff >= 4 ? "Possible mistake" : diff >= 2 ? "Edax disagrees strongly" : diff == 1 ? "Edax disagrees" : "";
                bool exact = depth >= e, isBlack = s == 0;
                string info = fromBook ? "" : exact ? "exact" : "d" + depth;
                var sb = new StringBuilder();
                sb.Append((i + 1).ToString().PadLeft(3));
                sb.Append(("  " + (isBlack ? "Black" : "White") + "  " + info).PadRight(16));
                sb.Append(Rules.Name(played, isBlack)).Append("    ").Append(Score(v));
                sb.Append(fromBook || exact ? "       " : "@100%  ");
                sb.Append(Score(best)).Append("     ").Append(Rules.Name(bestMove, isBlack));
                if (note != "") sb.Append(' ').Append(note);
                if (fromBook) sb.Append(" book");
                Out(sb.ToString());
                lines++;
            }
            if (!fromBook) Out($"{lines} moves analysed, {rejections} rejections");
        }

        // ---------- book ----------

        bool Book(string[] t)
        {
            string sub = t.Length > 1 ? t[1].ToLowerInvariant() : "";
            int Arg(int i, int def) => t.Length > i && int.TryParse(t[i], out int v) ? v : def;
            switch (sub)
            {
                case "a": case "analyse": case "analyze": Analyse(true); break;
                case "show": BookShow(); break;
                case "store": BookStore(); break;
                case "new":
                    book = new List<BookGame>();
                    bookLevel = Math.Max(1, Math.Min(60, Arg(2, bookLevel)));
                    bookDepth = Math.Max(1, Math.Min(60, Arg(3, bookDepth)));
                    SaveBook();
                    Out($"Book emptied (book level {bookLevel}, book depth {bookDepth})");
                    break;
                case "depth": bookDepth = Math.Max(1, Math.Min(60, Arg(2, bookDepth))); break;
                case "randomness": randomness = Math.Max(0, Arg(2, randomness)); break;
                // In this stub, fix, deviate and enhance are accepted and leave the book and the
                // book file untouched, whereas the engine this imitates changes its book with
                // them.
                case "fix": case "deviate": case "enhance": break;
                default: return false;
            }
            return true;
        }

        void BookShow()
        {
            var games = Standard ? book.Where(g => StartsWith(g.Moves, moves, moves.Count)).ToList() : new List<BookGame>();
            var full = games.Where(g => g.Full).ToList();
            Out("Level: " + bookLevel);
            if (full.Count == 0) Out("Stats: 0 full games");
            else
            {
                int sign = side == 0 ? 1 : -1;
                int win = full.Count(g => g.Result * sign > 0), draw = full.Count(g => g.Result == 0), loss = full.Count - win - draw;
                int Pct(int n) => (int)Math.Round(100.0 * n / full.Count);
                Out($"Stats: {full.Count} full games with {Pct(win)}% win, {Pct(draw)}% draw, {Pct(loss)}% loss");
            }
            Out($"Stats: {games.Count - full.Count} incomplete games");
        }

        void BookStore()
        {
            if (!Standard || moves.Count == 0) { Out("Nothing stored: no game from the standard start"); return; }
            bool full = GameOver;
            var g = new BookGame { Moves = moves.Take(bookDepth).ToList(), Full = full, Result = full ? (side == 0 ? 1 : -1) * Rules.Final(P, O) : 0 };
            // An unfinished game already covered by a stored one adds nothing; a stored unfinished
            // game that the new one extends is replaced by it.
            bool covered = full ? book.Any(x => x.Full && x.Result == g.Result && x.Moves.SequenceEqual(g.Moves))
                                : book.Any(x => StartsWith(x.Moves, g.Moves, g.Moves.Count));
            if (!covered)
            {
                book.RemoveAll(x => !x.Full && StartsWith(g.Moves, x.Moves, x.Moves.Count));
                book.Add(g);
                SaveBook();
            }
            Out($"Book: {(covered ? "already held" : "stored")}, {g.Moves.Count} moves, {(full ? "finished" : "unfinished")} game");
        }

        void LoadBook()
        {
            try
            {
                if (!File.Exists(bookPath)) return;
                foreach (string raw in File.ReadAllLines(bookPath))
                {
                    string[] t = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (t.Length < 2 || t[0].StartsWith("#")) continue;
                    if (t[0] == "level" && int.TryParse(t[1], out int l)) bookLevel = Math.Max(1, Math.Min(60, l));
                    else if (t[0] == "depth" && int.TryParse(t[1], out int d)) bookDepth = Math.Max(1, Math.Min(60, d));
                    else if ((t[0] == "full" && t.Length >= 3) || t[0] == "incomplete")
                    {
                        var g = new BookGame { Full = t[0] == "full" };
                        if (g.Full && !int.TryParse(t[1], out g.Result)) continue;
                        if (Validate(t[t.Length - 1], g.Moves)) book.Add(g);
                    }
                }
            }
            catch (Exception) { book = new List<BookGame>(); }
        }

        /// <summary>Reads a move list, keeping it only when it is legal from the standard start.</summary>
        static bool Validate(string text, List<int> list)
        {
            ulong p = StdBlack, o = StdWhite;
            for (int i = 0; i + 1 < text.Length; i += 2)
            {
                int sq = Rules.Parse(text.Substring(i, 2));
                if (Rules.Moves(p, o) == 0) { ulong x = p; p = o; o = x; }
                if (sq < 0 || (Rules.Moves(p, o) >> sq & 1) == 0) return false;
                ulong f = Rules.Flips(p, o, sq);
                ulong np = o & ~f; o = p | f | (1UL << sq); p = np;
                list.Add(sq);
            }
            return list.Count > 0;
        }

        void SaveBook()
        {
            var sb = new StringBuilder();
            sb.Append("# book of the engine stand-in: level, depth, then one stored game a line\n");
            sb.Append("# full <final disc difference for black> <moves> | incomplete <moves>\n");
            sb.Append($"level {bookLevel}\ndepth {bookDepth}\n");
            foreach (var g in book)
            {
                string m = string.Concat(g.Moves.Select(sq => Rules.Name(sq)));
                sb.Append(g.Full ? $"full {g.Result} {m}\n" : $"incomplete {m}\n");
            }
            try { File.WriteAllText(bookPath, sb.ToString(), new UTF8Encoding(false)); }
            catch (Exception) { Out("Book file not saved"); }
        }
    }
}
