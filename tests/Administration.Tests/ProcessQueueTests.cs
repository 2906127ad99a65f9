/*
 * Exercises ProcessQueue, whose handler runs away from the test thread. Items run in enqueue
 * order. A throwing handler is reported through ProcessExceptionEvent, and the queue then carries
 * on. ClearAll drops items that have not yet been taken.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Administration.helper;
using Xunit;

namespace Administration.Tests
{
    public class ProcessQueueTests
    {
        [Fact]
        public void RunsItemsInOrderAndGoesOnAfterAFailure()
        {
            ProcessQueue<int> queue = new ProcessQueue<int>();
            List<string> seen = new List<string>();
            ManualResetEvent done = new ManualResetEvent(false);
            queue.ProcessItemEvent += item =>
            {
                // Each entry records the item and how many items were still waiting when its
                // handler ran.
                seen.Add(item + ":" + queue.GetTaskList().Count);
                if (item == 2) throw new InvalidOperationException("two");
                if (item == 3) done.Set();
            };
            queue.ProcessExceptionEvent += (sender, ex, item) => seen.Add("failed " + item + " " + ex.Message);

            queue.Enqueue(1);
            queue.Enqueue(2);
            queue.Enqueue(3);

            Assert.True(done.WaitOne(5000));
            // The failure entry falls between items 2 and 3, so the exception event fires before
            // the next item starts.
            Assert.Equal("failed 2 two", seen[2]);
            Assert.Equal(new[] { "1", "2", "3" }, new[] { seen[0].Split(':')[0], seen[1].Split(':')[0], seen[3].Split(':')[0] });
            // A waiting count of 0 for item 3 shows that an item leaves the task list before its
            // handler runs.
            Assert.Equal("3:0", seen[3]);
        }

        [Fact]
        public void ClearAllDropsTheWaitingItems()
        {
            ProcessQueue<int> queue = new ProcessQueue<int>();
            ManualResetEvent release = new ManualResetEvent(false);
            List<int> seen = new List<int>();
            queue.ProcessItemEvent += item => { release.WaitOne(5000); lock (seen) seen.Add(item); };

            queue.Enqueue(1);
            queue.Enqueue(2);
            // The pause lets item 1 be taken and block in its handler, so ClearAll finds only item
            // 2 waiting.
            Thread.Sleep(200);
            queue.ClearAll();
            release.Set();
            Thread.Sleep(500);

            Assert.Equal(new[] { 1 }, seen);
            Assert.Empty(queue.GetTaskList());
        }
    }
}
