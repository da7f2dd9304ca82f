/*
 * Runs a subclass's Run on a new thread for one queue item, then lets callers wait for its result
 * code, ask it to stop, or abort it. Start must come first, because Stop, Join and Abort do
 * nothing while the thread is null.
 */
using SysaTo;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Windows;
using System.Threading;
using System.Timers;


namespace ICCLib
{
    public abstract class ICCFlow
    {
        public bool isRunning { get; protected set; }
        public Thread thread { get; protected set; }
        public LanriTec bunker { get; set; }
        public int resultcode { get; protected set; }

        public abstract void Run(ICCQueueItem queueitem);

        public ICCFlow()
        {
            thread = null;
        }

        public void Start(ICCQueueItem queueitem)
        {
            // Each call makes a new thread and replaces the old one, so Stop, Join and Abort then
            // act only on the newest run.
            thread = new Thread(() => Run(queueitem) );
            // The flag is set before thread.Start, so it already reads true when Run begins.
            isRunning = true;
            thread.Start();
        }
        public void Stop()
        {
            if (thread != null)
            {
                // Stop clears the flag and then waits, so it returns only once Run has exited.
                isRunning = false;
                thread.Join();
            }
        }
        public int Join()
        {
            if (thread != null)
            {
                thread.Join();
            }
            // Before any Start, Join returns at once with 0, the default for resultcode.
            return resultcode;
        }
        public void Abort()
        {
            if (thread != null)
            {
                thread.Abort();
            }
        }
    }
}
