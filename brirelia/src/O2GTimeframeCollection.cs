using System.Collections;
using System.Collections.Generic;
using System.Security;

namespace brirelia
{
    /// <summary>
    /// Represents an unmodified collection of the timeframes.
    /// </summary>
    public class O2GTimeframeCollection : IEnumerable<O2GTimeframe>
    {
        /// <summary>
        /// Returns the count of timeframes in the collection.
        /// </summary>
        public int Count { get { return mList.Count; } }
        /// <summary>
        /// Returns the timeframe from the collection by specified id.
        /// </summary>
        public O2GTimeframe this[string index] { get { for (int i = 0; i < mList.Count; i++) { if (mList[i].ID == index) return mList[i]; } return null; } }
        /// <summary>
        /// Returns the timeframe from the collection by specified index.
        /// </summary>
        public O2GTimeframe this[int index] { get { return mList[index]; } }
        /// <summary>
        /// Both enumerators walk mList in insertion order. The generic one goes through the virtual
        /// getEnumerator2, so a subclass can replace it.
        /// </summary>
        public IEnumerator GetEnumerator() { return mList.GetEnumerator(); }
        public virtual IEnumerator<O2GTimeframe> getEnumerator2() { return mList.GetEnumerator(); }
        IEnumerator<O2GTimeframe> IEnumerable<O2GTimeframe>.GetEnumerator() { return getEnumerator2(); }
        /// <summary>
        /// Lookup by id scans this list and returns the first match, or null when none matches.
        /// Lookup by int throws when out of range.
        /// </summary>
        private List<O2GTimeframe> mList;
        internal O2GTimeframeCollection(List<O2GTimeframe> list) { mList = list; }
    }
}
