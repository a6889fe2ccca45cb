using System.Collections;
using System.Windows; // MessageBox


namespace pellavia
{
    /// <summary>
    /// Class UnDoBuffer implements a new type of data structure.
    /// It is an extended ArrayList. We can move back and forth 1 step
    /// at a time to read its elements. It returns null on overflow
    /// </summary>
    public class UnDoBuff
    {
        private ArrayList arrayUnDo;

        // Current index of UnDo:
        // -1   -   no current element in our undo structure
        private int cur = -1;

        /// <summary>
        /// Constructor Create our dynamique structure
        /// </summary>
        public UnDoBuff()
        {
            arrayUnDo = new ArrayList();
        }

        /// <summary>
        /// Clear clears undo structure and set undo cur at cur == -1
        /// </summary>
        public void Clear()
        {
            arrayUnDo.Clear();            
            cur = -1; // undo init state cur == -1 as Create()
        }

        /// <summary>
        /// Add Undobuff adding step by step in order to add 
        /// a backward and forward movement step by step
        /// </summary>
        /// <param name="a"></param>
        public void Add(object a)
        {
            // With cur at -1 every stored state is discarded, even if ReDo could still reach them.
            if (cur == -1) Clear(); 
            else
                // RemoveExtraCurrent()
                // removes all elements after the current elements
                // Because when user gets back in undoBuffer and adds a new element
                // then all elements after current one must be removed
                // although, they won't, if we did not gets back.
                RemoveExtraCurrent();

            arrayUnDo.Add(a);

            cur++;
        }

        public object Current()
        {
            if (cur <= -1) return null;
            return arrayUnDo[cur];
        }
 
        public object UnDo()
        {
            if (cur <= -2) { 
                MessageBox.Show("class UnDoBuf // public ArrayList UnDo() // cur <= -2"); 
                return null; 
            } // reset chould never been <= -2 ?!
            if (cur == -1) return null; // empty ?
            // Stepping back from the first state leaves cur at -1, the same state Clear leaves, so
            // the next Add starts a fresh history.
            if (cur == 0) { cur--; return null; } // no elements presented

            // result
            cur--;
            return arrayUnDo[cur];
        }

        public object UnDoAll()
        {
            // Only moves the position; stored states stay available to ReDo.
            cur = -1;
            return null;
        }


        public object ReDo()
        {
            if (arrayUnDo.Count == 0) return null;
            // Cur stops at the last index, so repeated ReDo keeps returning the newest state.
            // After UnDoAll with a nonempty list, cur goes from -1 to 0.
            if (cur <= arrayUnDo.Count - 2) cur++;

            return arrayUnDo[cur];
        }

        public void RemoveAt(int n)
        {
            // remove
            arrayUnDo.RemoveAt(n);

            if (n <= cur)
                cur--;
        }

        public void RemoveRange(int from, int to)
        {
            // The pair 0 and -1 is read as a request to reset the whole history.
            if (from == 0 && to == -1)
            {
                Clear();
                return; // reset
            }

            if (from < to)
            {
                // The range is half open: from 1 to 4 removes indexes 1, 2 and 3. Cur drops by 3
                // when it is past the range, to from - 1 when it is inside it, and stays before it.
                int removeNumber = to - from;
                arrayUnDo.RemoveRange(from, removeNumber);
                // amending current N(cur)
                if (from <= cur) cur = (to <= cur) ? cur - (to - from) : from - 1;
                return;
            }

            // special case from == to
            // then remove just one element - N(from)
            if (from == to) RemoveAt(to);
        }


        public void RemoveExtraCurrent()
        {
            // Drops every state after cur, e.g. Count 5 and cur 2 removes indexes 3 and 4; nothing
            // is removed when cur is already last.
            if (arrayUnDo.Count == 0 || cur == arrayUnDo.Count - 1)  return;
            int removeNumber = arrayUnDo.Count - 1 - cur;
            arrayUnDo.RemoveRange(cur + 1, removeNumber);
        }

        public void RemoveLast()
        {
            // RemoveAt lowers cur when it stood on the last state; an empty list is left as it is.
            if (arrayUnDo.Count >= 1)
                RemoveAt(Count - 1);
        }

        // returns ArrayList arrSave as a result and it is undorepository's shalow copy
        // from index == "from" to index == "to - 1"
        public ArrayList GetRange(int from, int to)
        {
            ArrayList arrSave = new ArrayList();

            if (from <= to)
            {
                int count = to - from;
                // Copies only the list, so the stored snapshots are shared with the history; to is
                // exclusive.
                arrSave = (ArrayList)arrayUnDo.GetRange(from, count).Clone();
                return arrSave;
            }

            return null;
        }


        // Last e.o., n-1
        public object Last()
        {
            if (arrayUnDo.Count >= 1)
                return arrayUnDo[arrayUnDo.Count - 1];
            else return null;
        }

        // N - 1, (n - 2)-th; n - 1, (n - 2)-th
        public object NextToTheLast()
        {
            if (arrayUnDo.Count >= 2)
                return arrayUnDo[arrayUnDo.Count - 2];
            else return null;
        }

        // n - 2, (n - 3)rd
        public object SecondToTheLast()
        {
            if (arrayUnDo.Count >= 3)
                return arrayUnDo[arrayUnDo.Count - 3];
            else return null;
        }

        public object N(int n)
        {
            // Returns null rather than throwing for any index outside the stored range.
            if (1 <= arrayUnDo.Count && 0 <= n && n < arrayUnDo.Count)
                return arrayUnDo[n];
            else return null;
        }

        /// <summary>
        /// Property with access to ... in source code
        /// </summary>
        public ArrayList L { get { return arrayUnDo; } set { arrayUnDo = value; } }

        /// <summary>
        /// Property with access to ... in source code
        /// </summary>
        public int CurrentNumber { get { return cur; } }

        /// <summary>
        /// Property with access to ... in source code
        /// </summary>
        public int Count { get { return arrayUnDo.Count; } }
    }
}
