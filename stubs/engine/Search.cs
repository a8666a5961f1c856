// Othello rules on bitboards and the stand-in's small alpha-beta search (see Engine.cs).
// Square index = row * 8 + column, so A1 = 0, H1 = 7, A8 = 56. P is the side to move, O the other.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace EngineStandIn
{
    static class Rules
    {
        public const ulong Corners = 0x8100000000000081UL;

        public static int Pop(ulong x)
        {
            x -= (x >> 1) & 0x5555555555555555UL;
            x = (x & 0x3333333333333333UL) + ((x >> 2) & 0x3333333333333333UL);
            x = (x + (x >> 4)) & 0x0F0F0F0F0F0F0F0FUL;
            return (int)((x * 0x0101010101010101UL) >> 56);
        }

        static ulong Dir(ulong p, ulong m, int s)
        {
            ulong f = m & (p << s); f |= m & (f << s); f |= m & (f << s);
            f |= m & (f << s); f |= m & (f << s); f |= m & (f << s);
            ulong g = m & (p >> s); g |= m & (g >> s); g |= m & (g >> s);
            g |= m & (g >> s); g |= m & (g >> s); g |= m & (g >> s);
            return (f << s) | (g >> s);
        }

        /// <summary>Legal moves of P as a bit set.</summary>
        public static ulong Moves(ulong p, ulong o)
        {
            ulong inner = o & 0x7E7E7E7E7E7E7E7EUL; // no wrap-around between the A and H files
            return (Dir(p, inner, 1) | Dir(p, o, 8) | Dir(p, inner, 7) | Dir(p, inner, 9)) & ~(p | o);
        }

        /// <summary>Discs of O flipped when P plays sq (0 when the move flips nothing).</summary>
        public static ulong Flips(ulong p, ulong o, int sq)
        {
            ulong b = 1UL << sq;
            const ulong NotA = 0xFEFEFEFEFEFEFEFEUL, NotH = 0x7F7F7F7F7F7F7F7FUL, All = ~0UL;
            return Up(p, o, b, 1, NotA) | Down(p, o, b, 1, NotH) | Up(p, o, b, 8, All) | Down(p, o, b, 8, All)
                 | Up(p, o, b, 9, NotA) | Down(p, o, b, 9, NotH) | Up(p, o, b, 7, NotH) | Down(p, o, b, 7, NotA);
        }

        static ulong Up(ulong p, ulong o, ulong b, int s, ulong mask)
        {
            ulong f = 0, x = (b << s) & mask;
            while ((x & o) != 0) { f |= x; x = (x << s) & mask; }
            return (x & p) != 0 ? f : 0;
        }

        static ulong Down(ulong p, ulong o, ulong b, int s, ulong mask)
        {
            ulong f = 0, x = (b >> s) & mask;
            while ((x & o) != 0) { f |= x; x = (x >> s) & mask; }
            return (x & p) != 0 ? f : 0;
        }

        /// <summary>Final disc difference for P; empty squares go to the winner.</summary>
        public static int Final(ulong p, ulong o)
        {
            int a = Pop(p), b = Pop(o), e = 64 - a - b;
            return a > b ? a - b + e : a < b ? a - b - e : 0;
        }

        public static string Name(int sq, bool upper = true)
        {
            if (sq < 0) return upper ? "PS" : "ps";
            string s = "" + (char)('A' + (sq & 7)) + (char)('1' + (sq >> 3));
            return upper ? s : s.ToLowerInvariant();
        }

        public static int Parse(string s)
        {
            if (s == null || s.Length != 2) return -1;
            int c = char.ToUpperInvariant(s[0]) - 'A', r = s[1] - '1';
            return (uint)c < 8 && (uint)r < 8 ? r * 8 + c : -1;
        }

        static readonly int[] DeBruijn = new int[64];
        static Rules() { for (int i = 0; i < 64; i++) DeBruijn[(0x03F79D71B4CB0A89UL << i) >> 58] = i; }

        /// <summary>Index of the lowest set bit (x must not be 0).</summary>
        public static int Lowest(ulong x) => DeBruijn[((x & (~x + 1)) * 0x03F79D71B4CB0A89UL) >> 58];
    }

    /// <summary>Negamax alpha-beta with a transposition table. depth >= empties is an exact solve.</summary>
    class Searcher
    {
        const int TTBits = 20, Exact = 0, Lower = 1, Upper = 2, ExactDepth = 99;
        readonly ulong[] tP = new ulong[1 << TTBits], tO = new ulong[1 << TTBits];
        readonly sbyte[] tDepth = new sbyte[1 << TTBits], tMove = new sbyte[1 << TTBits], tVal = new sbyte[1 << TTBits];
        readonly byte[] tFlag = new byte[1 << TTBits];
        readonly int[][] buf = new int[130][], key = new int[130][];
        public long Nodes;
        /// <summary>Stopwatch ticks after which a search gives up by throwing TimeoutException (0: never).</summary>
        public long Deadline;
        readonly Stopwatch clock = Stopwatch.StartNew();
        public void SetTimeLimit(double seconds) => Deadline = seconds > 0 ? clock.ElapsedTicks + (long)(seconds * Stopwatch.Frequency) : 0;

        public Searcher()
        {
            for (int i = 0; i < buf.Length; i++) { buf[i] = new int[32]; key[i] = new int[32]; }
        }

        static int Hash(ulong p, ulong o)
        {
            ulong h = p * 0x9E3779B97F4A7C15UL ^ (o + 0x632BE59BD9B4E019UL) * 0xC2B2AE3D27D4EB4FUL;
            return (int)(h >> (64 - TTBits));
        }

        /// <summary>Plain evaluation for P: discs, corners, mobility, X squares next to empty corners.</summary>
        public static int Eval(ulong p, ulong o)
        {
            ulong empty = ~(p | o);
            int v = Rules.Pop(p) - Rules.Pop(o);
            v += 8 * (Rules.Pop(p & Rules.Corners) - Rules.Pop(o & Rules.Corners));
            v += 2 * (Rules.Pop(Rules.Moves(p, o)) - Rules.Pop(Rules.Moves(o, p)));
            ulong x = 0;
            if ((empty & 1UL) != 0) x |= 1UL << 9;
            if ((empty & (1UL << 7)) != 0) x |= 1UL << 14;
            if ((empty & (1UL << 56)) != 0) x |= 1UL << 49;
            if ((empty & (1UL << 63)) != 0) x |= 1UL << 54;
            v -= 4 * (Rules.Pop(p & x) - Rules.Pop(o & x));
            return Math.Max(-64, Math.Min(64, v));
        }

        public int Search(ulong p, ulong o, int depth, int alpha, int beta, int ply)
        {
            if ((++Nodes & 4095) == 0 && Deadline != 0 && clock.ElapsedTicks > Deadline) throw new TimeoutException();
            ulong empty = ~(p | o);
            if (depth <= 0) return empty == 0 ? Rules.Final(p, o) : Eval(p, o);
            int empties = Rules.Pop(empty);
            if (empties <= 6 && depth >= empties) return Solve(p, o, alpha, beta, false);
            ulong moves = Rules.Moves(p, o);
            if (moves == 0)
            {
                if (Rules.Moves(o, p) == 0) return Rules.Final(p, o);
                return -Search(o, p, depth, -beta, -alpha, ply + 1); // a pass costs no depth
            }
            int need = depth >= empties ? ExactDepth : depth;
            int h = Hash(p, o), ttMove = -1;
            if (tP[h] == p && tO[h] == o)
            {
                ttMove = tMove[h];
                if (tDepth[h] >= need)
                {
                    int v = tVal[h];
                    if (tFlag[h] == Exact || (tFlag[h] == Lower && v >= beta) || (tFlag[h] == Upper && v <= alpha)) return v;
                }
            }
            int n = Order(p, o, moves, ttMove, depth, empties, ply);
            int[] list = buf[ply];
            int best = -100, bestMove = -1, a0 = alpha;
            for (int i = 0; i < n; i++)
            {
                int sq = list[i];
                ulong f = Rules.Flips(p, o, sq);
                int v = -Search(o & ~f, p | f | (1UL << sq), depth - 1, -beta, -alpha, ply + 1);
                if (v > best)
                {
                    best = v; bestMove = sq;
                    if (v > alpha) { alpha = v; if (alpha >= beta) break; }
                }
            }
            tP[h] = p; tO[h] = o; tDepth[h] = (sbyte)need; tMove[h] = (sbyte)bestMove; tVal[h] = (sbyte)best;
            tFlag[h] = (byte)(best <= a0 ? Upper : best >= beta ? Lower : Exact);
            return best;
        }

        /// <summary>Exact solve of the last few empty squares: no table, no ordering.</summary>
        int Solve(ulong p, ulong o, int alpha, int beta, bool passed)
        {
            Nodes++;
            ulong empty = ~(p | o);
            int best = -100;
            for (ulong m = empty; m != 0; m &= m - 1)
            {
                int sq = Rules.Lowest(m);
                ulong f = Rules.Flips(p, o, sq);
                if (f == 0) continue;
                int v = -Solve(o & ~f, p | f | (1UL << sq), -beta, -alpha, false);
                if (v > best) { best = v; if (v > alpha) { alpha = v; if (alpha >= beta) break; } }
            }
            if (best > -100) return best;
            return passed ? -Rules.Final(o, p) : -Solve(o, p, -beta, -alpha, true);
        }

        /// <summary>Fills buf[ply] with the moves, most promising first. Returns their count.</summary>
        int Order(ulong p, ulong o, ulong moves, int ttMove, int depth, int empties, int ply)
        {
            int[] list = buf[ply], k = key[ply];
            int n = 0;
            bool deep = depth >= empties ? empties > 6 : depth >= 3;
            for (ulong m = moves; m != 0; m &= m - 1)
            {
                int sq = Rules.Lowest(m), s = 0;
                ulong b = 1UL << sq;
                if (sq == ttMove) s += 100000;
                if ((b & Rules.Corners) != 0) s += 1000;
                if (deep)
                {
                    ulong f = Rules.Flips(p, o, sq);
                    s -= 20 * Rules.Pop(Rules.Moves(o & ~f, p | f | b));
                }
                int j = n++;
                while (j > 0 && k[j - 1] < s) { k[j] = k[j - 1]; list[j] = list[j - 1]; j--; }
                k[j] = s; list[j] = sq;
            }
            return n;
        }

        /// <summary>Value for the mover of playing sq in (p, o), searched to the given depth.</summary>
        public int MoveValue(ulong p, ulong o, int sq, int depth, int alpha = -65, int beta = 65)
        {
            ulong f = Rules.Flips(p, o, sq);
            return -Search(o & ~f, p | f | (1UL << sq), depth - 1, -beta, -alpha, 1);
        }

        /// <summary>Best move by root alpha-beta, trying first the given move.</summary>
        public int Root(ulong p, ulong o, int depth, int first, out int bestMove)
        {
            var order = new List<int>();
            if (first >= 0) order.Add(first);
            int n = Order(p, o, Rules.Moves(p, o), first, Math.Max(depth, 3), 64, 0);
            for (int i = 0; i < n; i++) if (buf[0][i] != first) order.Add(buf[0][i]);
            int alpha = -65; bestMove = -1;
            foreach (int sq in order)
            {
                int v = MoveValue(p, o, sq, depth, alpha, 65);
                if (v > alpha || bestMove < 0) { alpha = Math.Max(alpha, v); bestMove = sq; }
            }
            return alpha;
        }

        /// <summary>Principal variation from the table, starting with the move sq.</summary>
        public List<string> PV(ulong p, ulong o, int sq, bool blackMoves, int max)
        {
            var pv = new List<string>();
            for (int i = 0; i < max && sq >= 0; i++)
            {
                pv.Add(Rules.Name(sq, blackMoves));
                ulong f = Rules.Flips(p, o, sq);
                ulong np = o & ~f, no = p | f | (1UL << sq);
                p = np; o = no; blackMoves = !blackMoves;
                if (Rules.Moves(p, o) == 0)
                {
                    if (Rules.Moves(o, p) == 0) break;
                    pv.Add(Rules.Name(-1, blackMoves));
                    ulong t = p; p = o; o = t; blackMoves = !blackMoves;
                }
                int h = Hash(p, o);
                sq = tP[h] == p && tO[h] == o ? tMove[h] : -1;
                if (sq >= 0 && (Rules.Moves(p, o) >> sq & 1) == 0) sq = -1;
            }
            return pv;
        }
    }
}
