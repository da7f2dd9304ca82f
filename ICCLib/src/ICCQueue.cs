/*
 * Keeps a first-in, first-out work queue in memory and mirrors it to a JSON file in a Work folder
 * beside the entry assembly. Every Enqueue, every successful TryDequeue and each item Run finishes
 * rewrites that file, and CreateFromStore rebuilds the queue from it. Start runs Run on its own
 * thread, which peeks the head item, hands it to the flow with Start and Join, then removes it and
 * calls the item's action or error action depending on the code the flow returns. Producers wait
 * in Enqueue while the queue is suspended; suspension turns on when the length reaches
 * lengthcondition_suspend and off when a dequeue brings it down to lengthcondition_resume. The
 * static mainQueue holds the queue last made by Create or CreateFromStore, and other classes
 * enqueue into it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;
using ETUtil;
using Newtonsoft.Json.Linq;
using System.IO;
using SaleDBConnector;

namespace ICCLib
{
    public class ICCQueue
    {
        /// <summary>
        /// Default suspend and resume lengths picked up by the ICCQueue(queueName, flow)
        /// constructor, and so by CreateFromStore; a suspend length of zero or less turns
        /// length-based suspension off.
        /// </summary>
        public static int stlengthcondition_suspend = -1;
        public static int stlengthcondition_resume = -1;

        /// <summary>
        /// Last queue built by Create or CreateFromStore, including through the create-and-load
        /// helpers. Unload acts on it and other classes enqueue into it, so each new Create
        /// replaces the shared target.
        /// </summary>
        public static ICCQueue mainQueue
        {
            get;
            protected set;
        }

        /// <summary>
        /// Fallback flow copied into a queue at construction when none is passed; assigning it
        /// later does not change queues already built.
        /// </summary>
        public static ICCFlow stflow
        {
            get;
            set;
        }

        public Thread thread
        {
            get;
            protected set;
        }

        public bool isRunning
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gate read by Run: true after Start or Resume, false after Pause; while it is false,
        /// items stay queued and Run only sleeps.
        /// </summary>
        public bool isProcessing
        {
            get;
            protected set;
        }

        /// <summary>
        /// Back-pressure flag: Enqueue sets it when the length reaches lengthcondition_suspend, a
        /// dequeue that brings the length down to lengthcondition_resume clears it, and Run clears
        /// it again when it starts.
        /// </summary>
        public bool isSuspended
        {
            get;
            protected set;
        }

        public ConcurrentQueue<ICCQueueItem> _queue
        {
            get;
            protected set;
        }
        /// <summary>
        /// Selects the store file through getQueueFilePath; null gives work.queue.json with no name
        /// part.
        /// </summary>
        public string queueName
        {
            get;
            set;
        }
        /// <summary>
        /// Milliseconds slept by every polling loop here: between Run passes, while Peek or Dequeue
        /// wait for an item, and while a suspended Enqueue waits. Defaults to 1000.
        /// </summary>
        public int interval
        {
            get;
            set;
        }
        protected ICCFlow flow
        {
            get;
            set;
        }

        /// <summary>
        /// Length at which Enqueue suspends producers, or -1 when suspension is off; the
        /// constructor normalises it together with lengthcondition_resume.
        /// </summary>
        public int lengthcondition_suspend
        {
            get;
            set;
        }

        public int lengthcondition_resume
        {
            get;
            set;
        }


        /// <summary>
        /// Uses the static default lengths, so setting stlengthcondition_suspend and
        /// stlengthcondition_resume before construction controls suspension for queues built
        /// without explicit lengths.
        /// </summary>
        public ICCQueue(string queueName = "main", ICCFlow flow = null) : this(queueName, flow, stlengthcondition_suspend, stlengthcondition_resume)
        {
        }

        public ICCQueue(string queueName, ICCFlow flow, int lengthcondition_suspend, int lengthcondition_resume)
        {
            this.queueName = queueName;
            this.isRunning = false;
            isProcessing = false;
            isSuspended = false;
            thread = null;
            interval = 1000;
            this._queue = new ConcurrentQueue<ICCQueueItem>();

            this.lengthcondition_suspend = lengthcondition_suspend;
            this.lengthcondition_resume = lengthcondition_resume;

            // Normalises the pair so resume sits below suspend whenever suspension is on. Suspend
            // 100 with resume -5 or 150 gives resume 0, so producers wait until the queue drains
            // completely; suspend 100 with resume 20 is kept as is; suspend 0 or less sets both to
            // -1.
            if (this.lengthcondition_suspend > 0)
            {
                if (this.lengthcondition_resume < 0)
                {
                    this.lengthcondition_resume = 0;
                }
                else if (this.lengthcondition_resume >= this.lengthcondition_suspend)
                {
                    this.lengthcondition_resume = 0;
                }
            }
            else
            {
                this.lengthcondition_suspend = -1;
                this.lengthcondition_resume = -1;
            }

            if (flow == null)
                this.flow = ICCQueue.stflow;
            else
                this.flow = flow;
        }

        /// <summary>
        /// Builds the path &lt;entry assembly folder&gt;\Work\work.queue.&lt;queueName&gt;.json, or
        /// work.queue.json when queueName is null; for "mibc.3" that is
        /// Work\work.queue.mibc.3.json. With create set, the folder is made and a missing file is
        /// seeded with an empty JSON array, which CreateFromStore reads as an empty list.
        /// </summary>
        public static string getQueueFilePath(string queueName, bool create = true)
        {
            var assemblyFile = Assembly.GetEntryAssembly().Location;
            var assemblyFolder = System.IO.Path.GetDirectoryName(assemblyFile);
            var workFolder = $@"{assemblyFolder}\Work";
            if (create)
            {
                if (!System.IO.Directory.Exists(workFolder))
                {
                    System.IO.Directory.CreateDirectory(workFolder);
                }
            }
            string queuefilepath = $@"{workFolder}\work.queue{(queueName!=null?"."+queueName:"")}.json";
            if (create)
            {
                if (!System.IO.File.Exists(queuefilepath))
                {
                    var sr = new System.IO.StreamWriter(queuefilepath);
                    sr.Write("[]");
                    sr.Close();
                }
            }
            return queuefilepath;
        }

        /// <summary>
        /// Same path as the static overload, built from this queue's name, but a missing file is
        /// seeded with the indented JSON of this queue object instead of an empty array.
        /// </summary>
        public string getQueueFilePath(bool create = true)
        {
            var assemblyFile = Assembly.GetEntryAssembly().Location;
            var assemblyFolder = System.IO.Path.GetDirectoryName(assemblyFile);
            var workFolder = $@"{assemblyFolder}\Work";
            if (create)
            {
                if (!System.IO.Directory.Exists(workFolder))
                {
                    System.IO.Directory.CreateDirectory(workFolder);
                }
            }
            string queuefilepath = $@"{workFolder}\work.queue{(queueName != null ? "." + queueName : "")}.json";
            if (create)
            {
                if (!System.IO.File.Exists(queuefilepath))
                {
                    var sr = new System.IO.StreamWriter(queuefilepath);
                    sr.Write(JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented));
                    sr.Close();
                }
            }
            return queuefilepath;
        }

        /// <summary>
        /// Unlike the constructor called with only a name and a flow, the lengths default to -1
        /// here, so a queue made by Create or createAndLoad never suspends unless lengths are
        /// passed. The new queue becomes mainQueue.
        /// </summary>
        public static ICCQueue Create(string queueName = "main", ICCFlow flow = null, int lengthcondition_suspend = -1, int lengthcondition_resume = -1)
        {
            mainQueue = new ICCQueue(queueName, flow, lengthcondition_suspend, lengthcondition_resume);
            return mainQueue;
        }

        public static ICCQueue CreateFromStore(string queueName = "main", ICCFlow flow = null, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            // Reads the store, creating an empty one if it is missing. It then rebuilds mainQueue
            // through the constructor that uses the static default lengths and re-enqueues each
            // saved item with ignoresuspension set, so restoring never blocks on the length
            // limits. Restored items carry no UI device, and all of them share the action and
            // erroraction passed here.
            var sr = new System.IO.StreamReader(getQueueFilePath(queueName));
            string queuejson = sr.ReadToEnd();
            TxtLog.Debug($"json:,{queuejson}");
            sr.Close();
            List<ICCSimpleQueueItem> simplequeue = JsonConvert.DeserializeObject<List<ICCSimpleQueueItem>>(queuejson);
            mainQueue = new ICCQueue(queueName, flow);
            // Each Enqueue rewrites the store from the items restored so far; the reader was
            // closed above, so the rewrite does not clash with the read.
            for (int i = 0; i < simplequeue.Count(); i++)
            {
                // XML-family formats are re-parsed from their saved markup, while text formats
                // keep their saved string. A format not listed is skipped, and an XML item whose
                // Source does not parse throws out of this method.
                switch (simplequeue[i].format)
                {
                    case "ret/venda":
                    case "ret/cliente":
                    case "xmll/venda":
                    case "xml/venda":
                    case "xml/cliente":
                    case "xml/nfe":
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(simplequeue[i].Source);
                        mainQueue.Enqueue(simplequeue[i].format, simplequeue[i].FilePath, xmldoc, null, action, erroraction, true);
                        break;
                    case "txt/arquivodevenda":
                    case "txt/cliente":
                    case "txt/estornodevenda":
                        mainQueue.EnqueueStr(simplequeue[i].format, simplequeue[i].FilePath, simplequeue[i].Source, null, action, erroraction, true);
                        break;
                }
            }
            return mainQueue;
        }

        /// <summary>
        /// Builds a fresh, empty mainQueue without reading the store and starts its worker thread;
        /// the first save then replaces whatever the store held.
        /// </summary>
        public static ICCQueue createAndLoad(string queueName = "main", ICCFlow flow = null)
        {
            var queue = Create(queueName, flow);
            queue.Start();
            return queue;
        }

        public int Size()
        {
            return this._queue.Count;
        }

        /// <summary>
        /// Restores pending items from the store before starting the worker, so items saved by an
        /// earlier run are processed in their saved order; the logged size is the restored count.
        /// </summary>
        public static ICCQueue createAndLoadFromStore(string queueName = "main", ICCFlow flow = null, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            var queue = CreateFromStore(queueName, flow, action, erroraction);
            EventLogHelper.DebugLogEvent(1, 2002, System.Diagnostics.EventLogEntryType.Information, $"Queue Size = {queue.Size()}");
            queue.Start();
            return queue;
        }

        /// <summary>
        /// Rewrites the whole store from a snapshot of the queue. XmlDoc is preferred over
        /// RawSource, so XML items persist as re-serialized markup. Write failures are logged and
        /// not rethrown, which can leave the store behind memory. One save runs at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void saveToStore()
        {
            List<ICCSimpleQueueItem> presavequeue = new List<ICCSimpleQueueItem>();
            // ToArray takes a point-in-time copy, so items that other threads enqueue or dequeue
            // during the save show up only in the next call.
            ICCQueueItem[] pre = _queue.ToArray<ICCQueueItem>();
            for (int i = 0; i < pre.Count(); i++)
            {
                ICCSimpleQueueItem x = new ICCSimpleQueueItem();
                x.format = pre[i].format;
                x.FilePath = pre[i].FilePath;
                if (pre[i].XmlDoc != null)
                {
                    x.Source = pre[i].XmlDoc.OuterXml;
                }
                else if (pre[i].RawSource != null)
                {
                    x.Source = pre[i].RawSource;
                }
                TxtLog.Debug($"json:,{x.Source}");
                presavequeue.Add(x);
            }
            try
            {
                // StreamWriter replaces the file's whole contents on each call, so the cost of
                // every enqueue and dequeue grows with the queue's length.
                var sw = new System.IO.StreamWriter(getQueueFilePath(queueName));
                sw.Write(JsonConvert.SerializeObject(presavequeue, Newtonsoft.Json.Formatting.Indented));
                sw.Close();
            }
            catch (Exception e)
            {
                EventLogHelper.LogEvent(3118, System.Diagnostics.EventLogEntryType.Error, $"Erro ao QUEUE ITEM: {e.Message}\r\n{e.StackTrace}");
            }
        }

        /// <summary>
        /// Acts only on mainQueue and does nothing when none exists. With force set it ends the
        /// thread with Thread.Abort without waiting; otherwise Stop waits for the current pass of
        /// Run to finish.
        /// </summary>
        public static void Unload(bool force = false)
        {
            if (ICCQueue.mainQueue != null)
            {
                if (force)
                    ICCQueue.mainQueue.Abort();
                else
                    ICCQueue.mainQueue.Stop();
            }
        }

        public bool TryPeek(out ICCQueueItem result)
        {
            return this._queue.TryPeek(out result);
        }

        /// <summary>
        /// Blocks until the queue is non-empty, checking every interval ms; it never returns false,
        /// so a caller on an empty queue that nothing fills waits indefinitely.
        /// </summary>
        public bool Peek(out ICCQueueItem result)
        {
            result = null;
            while (!this._queue.TryPeek(out result))
            {
                System.Threading.Thread.Sleep(interval);
            }
            return true;
        }

        /// <summary>
        /// Non-blocking removal of the head item. The resume check runs even when nothing was
        /// removed, and the store is rewritten only when an item actually left the queue.
        /// </summary>
        public bool TryDequeue(out ICCQueueItem result)
        {
            bool bret = this._queue.TryDequeue(out result);
            if (lengthcondition_suspend > 0)
            {
                // Example with suspend 100 and resume 20: producers blocked since the length
                // reached 100 are released once a dequeue leaves 20 or fewer items.
                if (isSuspended && Size() <= lengthcondition_resume)
                {
                    isSuspended = false;
                    EventLogHelper.LogEvent(4504, System.Diagnostics.EventLogEntryType.Information, $"QUEUE RESUMED: {queueName}");
                }
            }
            if (bret)
                saveToStore();
            return bret;
        }

        /// <summary>
        /// Blocking counterpart of TryDequeue: it polls every interval ms until an item is removed
        /// and always returns true. It does not rewrite the store; Run calls saveToStore right
        /// after it.
        /// </summary>
        public bool Dequeue(out ICCQueueItem result)
        {
            result = null;
            while (!this._queue.TryDequeue(out result))
            {
                System.Threading.Thread.Sleep(interval);
            }
            if (lengthcondition_suspend > 0)
            {
                if (isSuspended && Size() <= lengthcondition_resume)
                {
                    isSuspended = false;
                    EventLogHelper.LogEvent(4504, System.Diagnostics.EventLogEntryType.Information, $"QUEUE RESUMED: {queueName}");
                }
            }
            return true;
        }

        /// <summary>
        /// Suspension is checked before the item is added: with suspend 100, the call that finds
        /// 100 items sets isSuspended and then waits, so that item goes in only after a resume.
        /// Callers passing ignoresuspension add at once and can push the length past the limit.
        /// </summary>
        public void Enqueue(ICCQueueItem item, bool ignoresuspension = false)
        {
            if (lengthcondition_suspend > 0)
            {
                if (!isSuspended && Size() >= lengthcondition_suspend)
                {
                    isSuspended = true;
                    EventLogHelper.LogEvent(4502, System.Diagnostics.EventLogEntryType.Information, $"QUEUE SUSPENDED: {queueName}");
                }
            }
            // Polls every interval ms; the calling thread, such as a folder monitor's, stays
            // blocked here until a dequeue clears the flag.
            while (isSuspended && !ignoresuspension)
            {
                System.Threading.Thread.Sleep(interval);
            }
            this._queue.Enqueue(item);
            // Every add rewrites the whole store, so the item is on disk before Enqueue returns
            // unless the write fails, and a failed write is only logged.
            saveToStore();
        }

        /// <summary>
        /// The ICCQueueItem constructor this overload uses fixes the item format to "xml".
        /// </summary>
        public void Enqueue(string filepath, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null, bool ignoresuspension = false)
        {
            ICCQueueItem qi = new ICCQueueItem(filepath, xmldoc, device, action, erroraction);
            this.Enqueue(qi, ignoresuspension);
        }

        public void Enqueue(string format, string filepath, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null, bool ignoresuspension = false)
        {
            ICCQueueItem qi = new ICCQueueItem(format, filepath, xmldoc, device, action, erroraction);
            this.Enqueue(qi, ignoresuspension);
        }

        public void Enqueue(string format, string filepath, string filename, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null, bool ignoresuspension = false)
        {
            ICCQueueItem qi = new ICCQueueItem(format, filepath, filename, xmldoc, device, action, erroraction);
            this.Enqueue(qi, ignoresuspension);
        }

        /// <summary>
        /// Builds a text item: when RawSource is null the file at filepath is read, and XML-like
        /// formats are also parsed into XmlDoc by the item constructor.
        /// </summary>
        public void EnqueueStr(string format, string filepath, string RawSource, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null, bool ignoresuspension = false)
        {
            ICCQueueItem qi = new ICCQueueItem(format, filepath, RawSource, device, action, erroraction);
            this.Enqueue(qi, ignoresuspension);
        }

        public void EnqueueStr(string format, string filepath, string filename, string RawSource, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null, bool ignoresuspension = false)
        {
            ICCQueueItem qi = new ICCQueueItem(format, filepath, filename, RawSource, device, action, erroraction);
            this.Enqueue(qi, ignoresuspension);
        }

        /// <summary>
        /// Worker loop run on the thread from Start. The head item is only peeked while the flow
        /// works on it and is removed after the flow's Join returns, so if the process stops
        /// mid-item, the store still lists that item for CreateFromStore.
        /// </summary>
        public void Run()
        {
            isSuspended = false;
            while (isRunning)
            {
                if (isProcessing)
                {
                    ICCQueueItem item = null;
                    EventLogHelper.DebugLogEvent(0, 800, System.Diagnostics.EventLogEntryType.Information, "QUEUE TICK: " + DateTime.Now.ToString());
                    if (TryPeek(out item))
                    {
                        EventLogHelper.DebugLogEvent(0, 802, System.Diagnostics.EventLogEntryType.Information, $"Processing item [{item.format}]: {(item.FilePath != null ? item.FilePath : "-")}\nFile content:\n{(item.XmlDoc != null ? item.XmlDoc.OuterXml : "-")}");
                        int ret = 0;
                        // Without a flow, ret stays 0 and the item's success action runs straight
                        // away.
                        if (flow!=null)
                        {
                            flow.Start(item);
                            ret = flow.Join();
                            EventLogHelper.LogEvent(44444, System.Diagnostics.EventLogEntryType.Information, $"TATATAT {ret}");
                        }
                        EventLogHelper.LogEvent(5000, System.Diagnostics.EventLogEntryType.Information, "DESENFILOU");
                        // Dequeue removes the head item and returns it in item, which the actions
                        // below then receive.
                        Dequeue(out item);
                        saveToStore();

                        // Only two codes lead to a callback: 0 runs action and PROPAGAR_QUEUEITEM
                        // runs erroraction. With any other code the item is removed with no
                        // callback.
                        if (ret == 0)
                        {
                            if (item.action != null)
                            {
                                item.ExecuteAction();
                            }
                        }
                        else if (ret == (int)MODULO_PROPAGACAO.PROPAGAR_QUEUEITEM)
                        {
                            if (item.erroraction != null)
                            {
                                EventLogHelper.LogEvent(55555, System.Diagnostics.EventLogEntryType.Information, "EXECUTE ERROR ACTION");
                                item.ExecuteErrorAction();
                            }
                        }
                    }
                }
                // The sleep follows every pass, including passes that handled an item, so items
                // are taken no faster than one per interval, for example one per second with the
                // default 1000.
                Thread.Sleep(interval);
            }
        }

        /// <summary>
        /// Sets both flags before starting the thread so that Run's first isRunning check sees
        /// true. Each call creates a new thread and replaces the reference held in thread; it is a
        /// foreground thread, so it keeps the process alive until Stop or Abort.
        /// </summary>
        public void Start()
        {
            thread = new Thread(new ThreadStart(this.Run));
            isRunning = true;
            isProcessing = true;
            thread.Start();
        }

        /// <summary>
        /// Clears isRunning and waits for Run to exit, which can take one interval of sleep plus
        /// the flow's work on the current item. Does nothing if Start was never called.
        /// </summary>
        public void Stop()
        {
            if (thread != null)
            {
                isRunning = false;
                thread.Join();
            }
        }

        /// <summary>
        /// Clears isRunning and aborts the thread without waiting; an item whose flow had not
        /// returned is still in the queue, because removal happens only after the flow returns.
        /// </summary>
        public void Abort()
        {
            if (thread != null)
            {
                isRunning = false;
                thread.Abort();
            }
        }

        /// <summary>
        /// Stops Run from taking new items without ending the thread; Enqueue still accepts items,
        /// and an item already handed to the flow runs to completion.
        /// </summary>
        public void Pause()
        {
            this.isProcessing = false;
        }

        public void Resume()
        {
            this.isProcessing = true;
        }
    }
}
