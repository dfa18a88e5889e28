/*
 * Checks that a FixedSizedQueue limited to 3 and fed 1 through 5 drops the oldest items and keeps
 * 3, 4, 5 in arrival order.
 */
using System.Linq;
using FENRAVO.Common.Hooks.Helpers;
using Xunit;

namespace FENRAVO.Common.Hooks.Tests
{
    public class FixedSizedQueueTests
    {
        [Fact]
        public void Enqueue_BeyondLimit_KeepsNewestOldestFirst()
        {
            var queue = new FixedSizedQueue<int>(3);

            foreach (var i in Enumerable.Range(1, 5))
                queue.Enqueue(i);

            Assert.Equal(new[] { 3, 4, 5 }, queue.ToArray());
            Assert.Equal(3, queue.Count);
        }
    }
}
