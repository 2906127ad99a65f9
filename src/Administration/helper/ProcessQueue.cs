using System;
using System.Collections.Generic;
using System.Threading;

namespace Administration.helper
{
    /// <summary>
    /// Runs queued items one at a time, in order, on a background thread. An item leaves the task
    /// list before its handler runs; a handler's exception goes to ProcessExceptionEvent and the
    /// queue goes on with the next item.
    /// </summary>
    public class ProcessQueue<T>
    {
        private readonly List<T> tasks = new List<T>();
        private bool running;

        public event Action<T> ProcessItemEvent;
        public event Action<object, Exception, T> ProcessExceptionEvent;

        public void Enqueue(T item)
        {
            lock (tasks)
            {
                tasks.Add(item);
                if (running) return;
                running = true;
            }
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void ClearAll()
        {
            lock (tasks) tasks.Clear();
        }

        public List<T> GetTaskList()
        {
            lock (tasks) return new List<T>(tasks);
        }

        private void Run()
        {
            while (true)
            {
                T item;
                lock (tasks)
                {
                    if (tasks.Count == 0)
                    {
                        running = false;
                        return;
                    }
                    item = tasks[0];
                    tasks.RemoveAt(0);
                }
                try
                {
                    ProcessItemEvent?.Invoke(item);
                }
                catch (Exception ex)
                {
                    ProcessExceptionEvent?.Invoke(this, ex, item);
                }
            }
        }
    }
}
