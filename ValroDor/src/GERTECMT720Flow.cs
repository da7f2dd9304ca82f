/*
 * Runs one terminal's work on a dedicated thread. Start sets isRunning and launches a thread that
 * calls the subclass's Run. Stop clears isRunning and waits for that thread, so Run has to watch
 * isRunning in order to end.
 */
using System;
using System.Diagnostics;
using System.Threading;
using ETUtil;
using JalroLio;

namespace ValroDor
{
    /// <summary>
    /// The work of one terminal, run on its own thread; Run watches isRunning to honour Stop.
    /// </summary>
    public abstract class GERTECMT720Flow
    {
        public GERTECMT720 terminal { get; protected set; }
        public LANBEFENDT433 lanbefen { get; protected set; }
        public bool isRunning { get; protected set; }
        public Thread thread { get; protected set; }

        protected GERTECMT720Flow(GERTECMT720 terminal, LANBEFENDT433 lanbefen)
        {
            this.terminal = terminal;
            this.lanbefen = lanbefen;
        }

        /// <summary>
        /// Implementations must return soon after isRunning turns false, because Stop's Join waits
        /// for them with no timeout.
        /// </summary>
        public abstract void Run();

        public void Start()
        {
            isRunning = true;
            thread = new Thread(() =>
            {
                try
                {
                    Run();
                }
                catch (Exception e)
                {
                    // An exception ends the thread and is logged as event 810 with the terminal's
                    // ID, while isRunning stays true.
                    EventLogHelper.LogEvent(810, EventLogEntryType.Error, $"TERMINAL {terminal.ID}: {e.Message}\n{e.StackTrace}");
                }
            });
            thread.Start();
        }

        public void Stop()
        {
            isRunning = false;
            if (thread != null)
                thread.Join();
        }
    }
}
