/*
 * Checks where UnDoBuff's cursor ends up when states are removed, using a helper that stores a to
 * e and sets the cursor.
 */
using pellavia;
using Xunit;

namespace PellaviaTests
{
    public class UnDoBuffTests
    {
        // a..e stored, with the cursor moved to index cur by UnDoAll and ReDo.
        private static UnDoBuff Buffer(int cur)
        {
            var undo = new UnDoBuff();
            foreach (string s in new[] { "a", "b", "c", "d", "e" })
            {
                undo.Add(s);
            }
            undo.UnDoAll();
            // cur + 1 ReDo calls land on index cur: Buffer(1) calls ReDo twice and stands on "b".
            for (int i = 0; i <= cur; i++)
            {
                undo.ReDo();
            }
            return undo;
        }

        [Fact]
        public void RemoveLastMovesTheCursorOnlyOffARemovedState()
        {
            // Removing e moves the cursor to d only when it stood on e; from b it stays, and on an
            // empty buffer it stays at -1.
            var onLast = Buffer(4);
            onLast.RemoveLast();
            Assert.Equal("d", onLast.Current());

            var beforeLast = Buffer(1);
            beforeLast.RemoveLast();
            Assert.Equal("b", beforeLast.Current());

            var empty = new UnDoBuff();
            empty.RemoveLast();
            Assert.Equal(-1, empty.CurrentNumber);
        }

        [Fact]
        public void RemoveRangeMovesTheCursorByWhatWentBeforeIt()
        {
            // A range after the cursor leaves a current, a range around it drops the cursor to a,
            // and a range before it keeps e current.
            var after = Buffer(0);
            after.RemoveRange(2, 4);
            Assert.Equal("a", after.Current());

            var inside = Buffer(2);
            inside.RemoveRange(1, 4);
            Assert.Equal("a", inside.Current());

            var before = Buffer(4);
            before.RemoveRange(1, 3);
            Assert.Equal("e", before.Current());
        }
    }
}
