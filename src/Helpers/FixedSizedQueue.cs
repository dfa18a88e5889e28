/*
 * Keeps only the newest items, up to a limit. Each Enqueue adds the item to a concurrent queue and
 * then drops the oldest items until the count fits the limit.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace FENRAVO.Common.Hooks.Helpers
{
    public class FixedSizedQueue<T> : IEnumerable<T>
    {
        readonly ConcurrentQueue<T> _queue;

        public FixedSizedQueue(int limit)
        {
            Limit = limit;
            _queue = new ConcurrentQueue<T>();
        }

        public int Limit { get; private set; }
        public int Count
        {
            get { lock (_lock) return _queue.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            lock (_lock)
                return _queue.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Static, so every queue with the same T shares this one lock.
        /// </summary>
        private static object _lock = new object();
        public void Enqueue(T obj)
        {
            lock (_lock)
            {
                _queue.Enqueue(obj);

                // With limit 3 and a, b, c queued, adding d drops a. A limit of zero or less
                // leaves the queue empty.
                while (_queue.Count > Limit && _queue.TryDequeue(out T outObj))
                ;
            }
        }
    }
}
