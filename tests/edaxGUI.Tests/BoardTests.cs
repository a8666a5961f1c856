using Xunit;

namespace edaxGUI.Tests
{
    /// <summary>
    /// The rules the moves rest on: captures, refused moves and passes.
    /// </summary>
    public class BoardTests
    {
        static Board Empty()
        {
            Board b = new Board();
            b.reset(new string('-', 64));
            return b;
        }

        [Fact]
        public void CapturesInEachDirectionUpToTheOwnStone()
        {
            int[,] dirs = { { 0, -1 }, { -1, -1 }, { 1, -1 }, { -1, 0 }, { 1, 0 }, { -1, 1 }, { 1, 1 }, { 0, 1 } };
            for (int d = 0; d < 8; d++)
            {
                int di = dirs[d, 0], dj = dirs[d, 1];
                Board b = Empty();
                b.setBoard(3 + di, 3 + dj, -1);
                b.setBoard(3 + 2 * di, 3 + 2 * dj, -1);
                b.setBoard(3 + 3 * di, 3 + 3 * dj, 1);
                // a white stone in the opposite direction, not closed by black, stays white
                b.setBoard(3 - di, 3 - dj, -1);

                Assert.True(b.putStone(3, 3, 1), "direction " + d);
                Assert.Equal(new[] { 1, 1, 1, 1, -1 }, new[] { b.getBoard(3, 3), b.getBoard(3 + di, 3 + dj),
                    b.getBoard(3 + 2 * di, 3 + 2 * dj), b.getBoard(3 + 3 * di, 3 + 3 * dj), b.getBoard(3 - di, 3 - dj) });
            }
        }

        [Fact]
        public void MovesThatCaptureNothingAreRefusedAndLeaveTheBoard()
        {
            Board b = new Board();
            b.putStone(4, 5, 1); // F5
            Board before = b.Clone();

            Assert.False(b.putStone(4, 5, -1));   // occupied
            Assert.False(b.putStone(0, 0, -1));   // no neighbour
            Assert.False(b.putStone(4, 6, -1));   // G5: the black row ends at an empty square
            Assert.False(b.putStone(2, 3, -1));   // D3: the black diagonal ends at an empty square
            for (int i = 0; i < 8; i++)
                for (int j = 0; j < 8; j++)
                    Assert.Equal(before.getBoard(i, j), b.getBoard(i, j));
        }

        [Fact]
        public void PassWhenNoSquareCaptures()
        {
            Board b = Empty();
            b.setBoard(0, 0, -1);
            b.setBoard(0, 1, 1);
            // black cannot take the corner stone; white can take B1 from C1
            Assert.True(b.CheckPass(1));
            Assert.False(b.CheckPass(-1));
            Assert.False(new Board().CheckPass(1));
        }
    }
}
