/*
 * Watches a folder tree by polling. On its own thread, Run walks searchbasedir every period ms.
 * Each file that matches searchwildcard, is not held open by another process and is not yet known
 * to fileHashMemory can raise a balloon, is put on ICCQueue.mainQueue under the item format named
 * by searchformat, and is then recorded in fileHashMemory so later passes skip it. Settings come
 * from built-in defaults or from a JObject. mainQueue must exist before a matching file is found,
 * and because Enqueue blocks while that queue is suspended, a full queue stalls the walk until it
 * drains.
 */
using System;
using ETUtil;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ICCLib.MIAT
{
    public class LinkerMonitor
    {
        public bool isRunning
        {
            get;
            protected set;
        }

        public Thread thread
        {
            get;
            protected set;
        }

        public NotifyIcon notifyIcon
        {
            get;
            protected set;
        }

        public FileHashMemory fileHashMemory
        {
            get;
            protected set;
        }

        public string workfilepath
        {
            get;
            protected set;
        }

        public string searchformat
        {
            get;
            protected set;
        }

        public string searchbasedir
        {
            get;
            protected set;
        }

        public string searchwildcard
        {
            get;
            protected set;
        }

        public bool searchrecursive
        {
            get;
            protected set;
        }

        public int period
        {
            get;
            protected set;
        }

        public string tag
        {
            get;
            protected set;
        }

        public Dictionary<string,bool> notifyEvents
        {
            get;
            protected set;
        }

        public Dictionary<string, bool> eventLogEvents
        {
            get;
            protected set;
        }

        public ICCQueueAction action
        {
            get;
            protected set;
        }

        public ICCQueueAction erroraction
        {
            get;
            protected set;
        }

        public static string[] splitter = { System.Environment.NewLine, "\n" };

        /// <summary>
        /// Defaults: a recursive search for *.ret files every 2000 ms, with the balloon and
        /// event-log flags on for found files. The thread is created here, so an instance can be
        /// started only once.
        /// </summary>
        public LinkerMonitor(string tag = "main", NotifyIcon notifyIcon = null, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            isRunning = false;
            thread = new Thread(new ThreadStart(Run));
            this.notifyIcon = notifyIcon;
            searchbasedir = @"C:\Linker";
            searchformat = "/retornos";
            searchwildcard = "*.ret";
            searchrecursive = true;
            period = 2000;
            notifyEvents = new Dictionary<string, bool>();
            notifyEvents.Add("file-found", true);
            eventLogEvents = new Dictionary<string, bool>();
            eventLogEvents.Add("file-found", true);
            this.action = action;
            this.erroraction = erroraction;
            this.tag = tag;
        }

        /// <summary>
        /// Every key is required. Settings are read from parameters.search.format, dir, wildcard
        /// and recursive, from parameters.period, and from
        /// parameters.notifications.events.file-found.balloon and eventlog; a missing key or a
        /// value of the wrong type throws from the constructor.
        /// </summary>
        public LinkerMonitor(JObject extendedConfig, string tag = "main", NotifyIcon notifyIcon = null, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            isRunning = false;
            thread = new Thread(new ThreadStart(Run));
            this.notifyIcon = notifyIcon;
            searchformat = (string)extendedConfig["parameters"]["search"]["format"];
            searchbasedir = (string)extendedConfig["parameters"]["search"]["dir"];
            searchwildcard = (string)extendedConfig["parameters"]["search"]["wildcard"];
            searchrecursive = (bool)extendedConfig["parameters"]["search"]["recursive"];
            period = (int)extendedConfig["parameters"]["period"];
            notifyEvents = new Dictionary<string, bool>();
            notifyEvents.Add("file-found", (bool)extendedConfig["parameters"]["notifications"]["events"]["file-found"]["balloon"]);
            eventLogEvents = new Dictionary<string, bool>();
            eventLogEvents.Add("file-found", (bool)extendedConfig["parameters"]["notifications"]["events"]["file-found"]["eventlog"]);
            this.action = action;
            this.erroraction = erroraction;
            this.tag = tag;
        }

        /// <summary>
        /// Shows the balloon only when a NotifyIcon was given, making the icon visible first;
        /// timeout is in milliseconds.
        /// </summary>
        public void doNotify(string title, string text, int timeout = 1000)
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = true;
                notifyIcon.BalloonTipTitle = title;
                notifyIcon.BalloonTipText = text;
                notifyIcon.ShowBalloonTip(timeout);
            }
        }

        /// <summary>
        /// Treats only sharing (32) and lock (33) violations, taken from the low 16 bits of the
        /// HRESULT, as locked; any other IOException bubbles up. The file is opened for reading
        /// only, so a read-only file is not mistaken for an error.
        /// </summary>
        public bool IsFileLocked(string filePath)
        {
            try
            {
                // FileShare.None fails whenever another handle is open on the file, even one that
                // only reads it, so a file still being written by another program counts as
                // locked.
                using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None)) { }
            }
            catch (IOException ex)
            {
                // The low 16 bits of the HRESULT hold the Win32 code: a sharing violation arrives
                // as 0x80070020, and masking with 0xFFFF leaves 32.
                var errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(ex) & ((1 << 16) - 1);
                // Any other IOException code returns false, so the file is treated as free.
                // Exceptions that are not IOException, such as UnauthorizedAccessException, are
                // not caught here.
                return errorCode == 32 || errorCode == 33;
            }

            return false;
        }

        public void WalkDirectoryTree(System.IO.DirectoryInfo root)
        {
            System.IO.FileInfo[] files = null;
            System.IO.DirectoryInfo[] subDirs = null;

            // First, process all the files directly under this folder
            try
            {
                // GetFiles searches this folder only; recursion is done by hand below, so a folder
                // that cannot be read skips just its own branch. A missing base folder makes both
                // lookups fail and be logged, so that pass does nothing.
                files = root.GetFiles(searchwildcard);
            }
            catch (Exception e)
            {
                // The error is logged and the walk goes on.
                EventLogHelper.DebugLogEvent(200, 151, System.Diagnostics.EventLogEntryType.Error, e.Message);
            }

            if (files != null)
            {
                foreach (System.IO.FileInfo fi in files)
                {
                    // The lock check comes before the hash check and before recording, so a file
                    // still being written is neither queued nor remembered and is tried again on
                    // the next pass.
                    if (IsFileLocked(fi.FullName))
                        continue;

                    if (!fileHashMemory.isHashed(fi))
                    {
                        EventLogHelper.DebugLogEvent(1, 300, System.Diagnostics.EventLogEntryType.Information, $"File found: {fi.FullName}\r\n");
                        if (notifyIcon != null)
                        {
                            if (notifyEvents.ContainsKey("file-found"))
                            {
                                if (notifyEvents["file-found"])
                                {
                                    doNotify("Novo arquivo encontrado", fi.FullName);
                                }
                            }
                        }

                        // searchformat picks both the item format and the enqueue overload. XML
                        // formats are loaded into an XmlDocument by the item, text formats read
                        // raw text, and some cases also pass the file name. A searchformat with no
                        // case here enqueues nothing, yet the file is still recorded below.
                        switch (this.searchformat)
                        {
                            case "xml/venda":
                                ICCQueue.mainQueue.Enqueue("xml/venda", fi.FullName, null, null, this.action, this.erroraction);
                                break;
                            case "xml/nfe":
                                ICCQueue.mainQueue.Enqueue("xml/nfe", fi.FullName, null, null, this.action, this.erroraction);
                                break;
                            case "xmll/venda":
                                ICCQueue.mainQueue.Enqueue("xmll/venda", fi.FullName, fi.Name, null, null, this.action, this.erroraction);
                                break;
                            case "ret/cliente":
                                ICCQueue.mainQueue.Enqueue("ret/cliente", fi.FullName, null, null, this.action, this.erroraction);
                                break;
                            case "xml/cliente":
                                ICCQueue.mainQueue.Enqueue("xml/cliente", fi.FullName, fi.Name, null, null, this.action, this.erroraction);
                                break;
                            case "txt/arquivodevenda":
                                // The file name is passed as fileName with every ".txt" removed,
                                // case-sensitively: "v123.txt" gives "v123", while "V123.TXT"
                                // stays unchanged.
                                ICCQueue.mainQueue.EnqueueStr("txt/arquivodevenda", fi.FullName, fi.Name.Replace(".txt", ""), null, null, this.action, this.erroraction);
                                break;
                            case "txt/arquivodeclientes":
                                ICCQueue.mainQueue.EnqueueStr("txt/arquivodeclientes", fi.FullName, null, null, this.action, this.erroraction);
                                break;
                            case "txt/estornodevenda":
                                ICCQueue.mainQueue.EnqueueStr("txt/estornodevenda", fi.FullName, fi.Name.Replace(".txt", ""), null, null, this.action, this.erroraction);
                                break;
                        }
                        // The file is recorded only after the enqueue returns. An exception from
                        // loading or queuing it leaves the file unrecorded and propagates out of
                        // this walk and out of Run, ending the monitor thread.
                        fileHashMemory.addFile(fi);
                    }
                }
            }

            // Now find all the subdirectories under this directory.
            if (searchrecursive)
            {
                try
                {
                    subDirs = root.GetDirectories();
                }
                catch (Exception e)
                {
                    // The error is logged and the walk goes on.
                    EventLogHelper.DebugLogEvent(200, 151, System.Diagnostics.EventLogEntryType.Error, e.Message);
                }

                if (subDirs != null)
                {
                    foreach (System.IO.DirectoryInfo dirInfo in subDirs)
                    {
                        // Recursive call for each subdirectory.
                        WalkDirectoryTree(dirInfo);
                    }
                }
            }
        }

        /// <summary>
        /// fileHashMemory is built on the monitor thread when Run starts, so WalkDirectoryTree
        /// cannot be used before Start. Each pass takes a fresh DirectoryInfo, so a base folder
        /// created later is picked up on the next pass.
        /// </summary>
        public void Run()
        {
            fileHashMemory = new FileHashMemory(searchbasedir, tag);
            workfilepath = fileHashMemory.getWorkFilePath(true);
            while (isRunning)
            {
                System.IO.DirectoryInfo rootDir = new System.IO.DirectoryInfo(searchbasedir);
                WalkDirectoryTree(rootDir);
                Thread.Sleep(period);
            }
        }

        /// <summary>
        /// Guards only against a second Start while running; starting again after Stop throws,
        /// because the same Thread object cannot be started twice.
        /// </summary>
        public void Start()
        {
            if (isRunning)
                return;
            isRunning = true;
            thread.Start();
        }

        /// <summary>
        /// Waits for the current walk and its sleep of up to period ms, including any Enqueue
        /// blocked on a suspended queue. Calling it before Start throws, since Join needs a started
        /// thread.
        /// </summary>
        public void Stop()
        {
            isRunning = false;
            thread.Join();
        }

        /// <summary>
        /// Does not clear isRunning, so a later Start returns at once without starting anything.
        /// </summary>
        public void Abort()
        {
            thread.Abort();
        }
    }
}
