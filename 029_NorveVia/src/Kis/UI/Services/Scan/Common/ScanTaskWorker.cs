/*
 * Runs queued actions one at a time, in posting order, on a single background thread started on
 * the class's first use.
 */
namespace NorveVia.Kis.UI.Services.Scan.Common
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    internal static class ScanTaskWorker
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static ScanTaskWorker()
        {
            var thread = new Thread(ThreadMain)
            {
                IsBackground = true, 
                Name = "ScanTaskWorker",
            };
            thread.Start();
        }

        public static void Post(Action action)
        {
            Queue.Add(action);
        }

        private static void ThreadMain()
        {
            // Waits while the queue is empty; nothing here completes adding, so the loop never
            // ends.
            foreach (var action in Queue.GetConsumingEnumerable())
                action();
        }
    }
}
