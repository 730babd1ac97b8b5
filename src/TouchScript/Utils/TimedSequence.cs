namespace TouchScript.Utils
{
    /// <summary>
    /// Stores an ordered list of elements with their timestamps.
    /// </summary>
    internal sealed class TimedSequence<T>
    {
        /// <summary>
        /// Kept parallel to timestamps: index i of one list belongs to index i of the other. The
        /// searches assume timestamps never decrease.
        /// </summary>
        private System.Collections.Generic.List<T> points = new System.Collections.Generic.List<T>();
        private System.Collections.Generic.List<float> timestamps = new System.Collections.Generic.List<float>();

        public void Add(T element)
        {
            Add(element, UnityEngine.Time.unscaledTime);
        }

        public void Add(T element, float time)
        {
            this.points.Add(element);
            this.timestamps.Add(time);
        }

        public void Clear()
        {
            this.points.Clear();
            this.timestamps.Clear();
        }

        public System.Collections.Generic.IList<T> FindElementsLaterThan(float time)
        {
            var res = new System.Collections.Generic.List<T>();
            // Scans from the newest entry and stops at the first one not later than time. An entry
            // out of order is therefore never reached.
            for (var i = this.points.Count - 1; i >= 0; i--)
            {
                if (this.timestamps[i] > time) res.Add(this.points[i]);
                else break;
            }

            // The scan collected newest first; reversing restores oldest-first order.
            res.Reverse();
            return res;
        }

        public System.Collections.Generic.IList<T> FindElementsLaterThan(float time, out float lastTime)
        {
            var res = new System.Collections.Generic.List<T>();
            var i = this.points.Count - 1;
            for (; i >= 0; i--)
            {
                if (this.timestamps[i] > time) res.Add(this.points[i]);
                else break;
            }

            res.Reverse();
            // lastTime is the timestamp of the oldest returned element, or the given time when
            // nothing is returned.
            if (i < this.points.Count - 1) lastTime = this.timestamps[i + 1];
            else lastTime = time;
            return res;
        }

        public System.Collections.Generic.IList<T> FindElementsLaterThan(float time, System.Predicate<T> predicate)
        {
            var res = new System.Collections.Generic.List<T>();
            for (var i = this.points.Count - 1; i >= 0; i--)
            {
                // The predicate only filters. The scan still stops at the first entry not later
                // than time, whether or not that entry would pass.
                if (this.timestamps[i] > time)
                {
                    if(predicate(this.points[i]))
                        res.Add(this.points[i]);
                }
                else break;
            }

            res.Reverse();
            return res;
        }
    }
}
