/*
 * Keeps pending sales per bico index from 0 to 499 in two parallel structures, a FIFO queue and a
 * LIFO stack for each index. The whole set is persisted as indented JSON in
 * Work\work.mibc.sales.json next to the entry assembly. Stack operations lock the individual
 * stack, so a peek followed by a pop, and ExtractExpired's scan, stay consistent for one bico;
 * queue operations rely on the concurrent queue alone. Mutating calls save when asked, and Save
 * runs one call at a time. Load rebuilds an instance from the file through the plain-list mirror
 * type, gives an empty instance when no file exists, and returns null on any error.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using ETUtil;
using Newtonsoft.Json;

namespace JalroLio
{
    /// <summary>
    /// Plain-list mirror of LANBEFENDT433SaleOrganized, used only as the JSON deserialization target
    /// because the concurrent collections are not reloaded directly.
    /// </summary>
    public class LANBEFENDT433SaleOrganizedArr
    {
        /// <summary>
        /// Index i holds bico i's sales in file order. For the stack, that order is newest first,
        /// which Load undoes by pushing back to front.
        /// </summary>
        public List<GetSalePAFResult>[] salesqueue;
        public List<GetSalePAFResult>[] salesstack;
    }

    public class LANBEFENDT433SaleOrganized
    {
        /// <summary>
        /// Both arrays always have 500 slots, one per bico, all filled by the constructor; the
        /// setters are protected, so callers cannot swap the collections.
        /// </summary>
        public ConcurrentQueue<GetSalePAFResult>[] salesqueue { get; protected set; }
        public ConcurrentStack<GetSalePAFResult>[] salesstack { get; protected set; }

        public static string logStr;

        public LANBEFENDT433SaleOrganized()
        {
            // Every slot is created up front, so locking or enqueuing on any valid bico never
            // meets a null collection.
            salesqueue = new ConcurrentQueue<GetSalePAFResult>[500];
            salesstack = new ConcurrentStack<GetSalePAFResult>[500];
            for (int i = 0; i < 500; i++)
            {
                salesqueue[i] = new ConcurrentQueue<GetSalePAFResult>();
                salesstack[i] = new ConcurrentStack<GetSalePAFResult>();
            }
        }

        /// <summary>
        /// Rejects an out-of-range bico, for example 500 or -1, by returning false without storing.
        /// With doSave, the result is Save's, so false can mean the sale was pushed but not
        /// written.
        /// </summary>
        public bool Push(GetSalePAFResult sale, bool doSave = false)
        {
            if (sale.bico < 0 || sale.bico >= salesstack.Length) return false;
            // The lock on the stack object serializes this push with the locked peek, pop and
            // expiry scans on the same bico; the save also runs while the lock is held.
            lock (salesstack[sale.bico])
            {
                salesstack[sale.bico].Push(sale);
                if (doSave)
                    return Save();
                return true;
            }
        }

        /// <summary>
        /// Reads the newest sale of the bico without removing it; an empty stack gives false and
        /// null.
        /// </summary>
        public bool TryPeekStack(int bico, out GetSalePAFResult sale)
        {
            if (bico < 0 || bico >= salesstack.Length)
            {
                sale = null;
                return false;
            }
            lock (salesstack[bico])
            {
                return salesstack[bico].TryPeek(out sale);
            }
        }

        /// <summary>
        /// Removes the newest sale. An empty stack returns false and skips saving; with doSave, a
        /// failed write returns false although the sale is already removed.
        /// </summary>
        public bool TryPop(int bico, out GetSalePAFResult sale, bool doSave = false)
        {
            if (bico < 0 || bico >= salesstack.Length)
            {
                sale = null;
                return false;
            }
            lock (salesstack[bico])
            {
                bool popResult = salesstack[bico].TryPop(out sale);
                if (!popResult) return false;
                if (doSave)
                    return Save();
                return true;
            }
        }

        /// <summary>
        /// Drains the whole stack top-first into saleList, so the list receives the newest sale
        /// first. The out value ends as null, because the final failed pop sets it.
        /// </summary>
        public bool TryPopAll(int bico, List<GetSalePAFResult> saleList, out GetSalePAFResult sale, bool doSave = false)
        {
            if (bico < 0 || bico >= salesstack.Length)
            {
                sale = null;
                return false;
            }
            lock (salesstack[bico])
            {
                bool popResult = false;
                while (salesstack[bico].TryPop(out sale))
                {
                    saleList.Add(sale);
                    popResult = true;
                }
                // False means the stack was empty. Otherwise the result is Save's, so a failed
                // write reports false although the sales are already in saleList.
                if (!popResult) return false;
                if (popResult)
                    return Save();
                return true;
            }
        }

        /// <summary>
        /// There is no lock here: ConcurrentQueue is itself thread-safe, and the queue is never
        /// used in peek-then-act sequences inside this class.
        /// </summary>
        public bool Enqueue(GetSalePAFResult sale, bool doSave = false)
        {
            if (sale.bico < 0 || sale.bico >= salesqueue.Length) return false;
            salesqueue[sale.bico].Enqueue(sale);
            if (doSave)
                return Save();
            return true;
        }

        public bool TryPeek(int bico, out GetSalePAFResult sale)
        {
            if (bico < 0 || bico >= salesqueue.Length)
            {
                sale = null;
                return false;
            }
            return salesqueue[bico].TryPeek(out sale);
        }

        /// <summary>
        /// Removes the oldest queued sale for the bico. An empty queue returns false and nothing is
        /// saved.
        /// </summary>
        public bool TryDequeue(int bico, out GetSalePAFResult sale, bool doSave = false)
        {
            if (bico < 0 || bico >= salesqueue.Length)
            {
                sale = null;
                return false;
            }
            bool actionResult = salesqueue[bico].TryDequeue(out sale);
            if (!actionResult) return false;
            if (doSave)
                return Save();
            return true;
        }

        /// <summary>
        /// Serializes the whole object, queues and stacks included, overwriting the file; a
        /// ConcurrentStack enumerates top-first, so the file lists the newest sale first. One save
        /// runs at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Save()
        {
            try
            {
                // The path is built from the entry assembly's folder. The Work folder is not
                // created here, so if it is missing the write throws and the catch returns false.
                string filePath = Assembly.GetEntryAssembly().Location;
                string workingDirectory = Path.GetDirectoryName(filePath);

                string fullFilePath = $"{workingDirectory}\\Work\\work.mibc.sales.json";
                File.WriteAllText(fullFilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
                return true;
            }
            catch (Exception e)
            {
                // Any failure, including serialization or IO errors, is logged as event 3001 and
                // reported as false instead of being thrown.
                EventLogHelper.LogEvent(3001, System.Diagnostics.EventLogEntryType.Error, $"ERROR: {e.Message}\nSTACK TRACE:\n{e.StackTrace}");
                return false;
            }
        }

        /// <summary>
        /// Pops sales from the top of each bico's stack while the top sale's Tempo is more than
        /// sendexpiredinterval seconds old. The scan for a bico stops at the first top sale that is
        /// not old enough.
        /// </summary>
        public List<GetSalePAFResult> ExtractExpired(int sendexpiredinterval)
        {
            List<GetSalePAFResult> result = new List<GetSalePAFResult>();
            // A negative interval returns an empty list at once. Zero returns every sale whose
            // Tempo lies in the past.
            if (sendexpiredinterval < 0) return result;
            EventLogHelper.DebugLogEvent(10, 4020, System.Diagnostics.EventLogEntryType.Information, "ENTROU");
            GetSalePAFResult sale = null;
            for (int i = 0; i < 500; i++)
            {
                // One reference time per bico, so every sale on that stack is measured against the
                // same instant.
                DateTime now = DateTime.Now;
                lock (salesstack[i])
                {
                    bool testNext = true;
                    while (testNext)
                    {
                        // TryPeek sets sale to null on an empty stack, and that null ends the loop
                        // for this bico.
                        salesstack[i].TryPeek(out sale);
                        if (sale == null)
                        {
                            testNext = false;
                            break;
                        }
                        
                        double secondsPassed = (now - sale.Tempo).TotalSeconds;
                        EventLogHelper.DebugLogEvent(10, 4012, System.Diagnostics.EventLogEntryType.Information, $"Testing {secondsPassed} {sendexpiredinterval}\r\n{JsonConvert.SerializeObject(sale)}");
                        // For example, with an interval of 60, a top sale 90 seconds old is popped
                        // and the next one is tested; if that one is 30 seconds old, the loop
                        // stops.
                        if (secondsPassed > sendexpiredinterval)
                        {
                            salesstack[i].TryPop(out sale);
                            // The file is rewritten after every single pop while the stack lock is
                            // held, and the save result is ignored.
                            Save();
                            if (sale != null)
                                result.Add(sale);
                        }
                        else
                        {
                            testNext = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Never throws: a missing file gives a new empty instance, and any read, parse or indexing
        /// error is logged as event 3003 and returns null, so callers must check for null.
        /// </summary>
        public static LANBEFENDT433SaleOrganized Load()
        {
            try
            {
                EventLogHelper.LogEvent(4000, System.Diagnostics.EventLogEntryType.Information, "Carregando Vendas MIBC");

                LANBEFENDT433SaleOrganized result;

                string filePath = Assembly.GetEntryAssembly().Location;
                string workingDirectory = Path.GetDirectoryName(filePath);

                string fullFilePath= $"{workingDirectory}\\Work\\work.mibc.sales.json";

                if (!File.Exists(fullFilePath))
                {
                    result = new LANBEFENDT433SaleOrganized();
                    EventLogHelper.LogEvent(4000, System.Diagnostics.EventLogEntryType.Information, "Arquivo de Vendas MIBC não encontrado. Criando objeto em memória...");
                }
                else
                {
                    // The file is read fully and closed before parsing, so the handle is not held
                    // while the object is rebuilt.
                    StreamReader t = new StreamReader(fullFilePath);
                    string jsonFromFile = t.ReadToEnd();
                    t.Close();
                    LANBEFENDT433SaleOrganizedArr jsonArr = JsonConvert.DeserializeObject<LANBEFENDT433SaleOrganizedArr>(jsonFromFile);

                    result = new LANBEFENDT433SaleOrganized();
                    // This loop indexes all 500 lists in both arrays. A file with fewer entries,
                    // or with a null list, throws here, and the catch turns that into a null
                    // result.
                    for (int i = 0; i < 500; i++)
                    {
                        for (int j = 0; j < jsonArr.salesqueue[i].Count; j++)
                        {
                            // Enqueue and Push are called without doSave, so loading never
                            // rewrites the file, and a sale whose bico is out of range is dropped.
                            result.Enqueue(jsonArr.salesqueue[i][j]);
                        }
                        // The stack list is pushed back to front. For a file holding C, B, A
                        // (newest first), A is pushed first and C last, so C is on top again.
                        for (int j = jsonArr.salesstack[i].Count - 1; j >= 0; j--)
                        {
                            result.Push(jsonArr.salesstack[i][j]);
                        }
                    }
                    EventLogHelper.LogEvent(4000, System.Diagnostics.EventLogEntryType.Information, $"Arquivo de Vendas MIBC carregado.\n{jsonFromFile}");
                }
                return result;
            }
            catch (Exception e)
            {
                EventLogHelper.LogEvent(3003, System.Diagnostics.EventLogEntryType.Error, $"ERROR: {e.Message}\nSTACK TRACE:\n{ e.StackTrace}");
                return null;
            }
        }

    }
}
