/*
 * Polls the native library's connection list every interval milliseconds on its own thread and
 * keeps one flow per terminal slot. A slot that gains an address gets a new flow from
 * CreateTerminalFlow, which is then started. A slot that loses its address has its flow stopped,
 * passed to DestroyTerminalFlow and cleared. Start must come first, since it starts the library's
 * server before polling begins, and Stop ends polling before finishing that server.
 */
using System;
using System.Diagnostics;
using System.Threading;
using ETUtil;

namespace ValroDor
{
    /// <summary>
    /// Starts the terminal server of the native library and gives each terminal that connects a
    /// flow of its own, stopped when the terminal leaves its slot.
    /// </summary>
    public abstract class GERTECMT720Server
    {
        public GERTECMT720Dynamic lib { get; protected set; }
        public GERTECMT720Flow[] flows { get; protected set; }
        public Thread thread { get; protected set; }
        public bool isRunning { get; protected set; }
        public int interval { get; set; }

        protected GERTECMT720Server(string pathToDll)
        {
            lib = new GERTECMT720Dynamic(pathToDll);
            // The array has 255 slots, and a slot's index is the terminal id given to GERTECMT720.
            // Run reads ips at that same index, so the decoded connection list needs at least 255
            // entries or the loop throws.
            flows = new GERTECMT720Flow[255];
            interval = 500;
        }

        public abstract GERTECMT720Flow CreateTerminalFlow(GERTECMT720 terminal);
        public abstract bool DestroyTerminalFlow(GERTECMT720 terminal);

        public void Start()
        {
            int ret = lib.mt_startserver(IntPtr.Zero, 0, 0);
            EventLogHelper.LogEvent(802, EventLogEntryType.Information, $"mt_startserver = {ret}");
            isRunning = true;
            thread = new Thread(Run);
            thread.Start();
        }

        public void Run()
        {
            while (isRunning)
            {
                string[] ips = lib.mt_connectlist_decoded();
                for (int id = 0; id < flows.Length; id++)
                {
                    // An empty string marks a free slot. A slot whose address stays non-empty
                    // keeps its existing flow across polls rather than getting a new one.
                    if (ips[id] != "" && flows[id] == null)
                    {
                        EventLogHelper.LogEvent(803, EventLogEntryType.Information, $"TERMINAL {id} CONECTADO: {ips[id]}");
                        flows[id] = CreateTerminalFlow(new GERTECMT720(lib, id));
                        flows[id].Start();
                    }
                    else if (ips[id] == "" && flows[id] != null)
                    {
                        EventLogHelper.LogEvent(804, EventLogEntryType.Information, $"TERMINAL {id} DESCONECTADO");
                        // Stop blocks until the flow's Run returns, so a flow that ignores
                        // isRunning stalls polling for every other slot.
                        flows[id].Stop();
                        DestroyTerminalFlow(flows[id].terminal);
                        flows[id] = null;
                    }
                }
                Thread.Sleep(interval);
            }
        }

        public void Stop()
        {
            isRunning = false;
            if (thread != null)
                thread.Join();
            lib.mt_finishserver();
        }
    }
}
