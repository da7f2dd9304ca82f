/*
 * Accepts TCP connections from Android terminals and gives each one its own
 * ICCClientAndroidTerminal thread. Start sets isRunning and runs the accept loop on a new thread.
 * Every accepted socket gets keep-alive, a send timeout and linger settings, plus a random MD5 id
 * and the shared lanbefen, before its terminal starts. The terminals dictionary is the shared
 * state: it changes under a lock on the server, and RemoveTerminal, which terminals call from
 * other threads, is synchronized on the same object. Stop closes the listener to break out of the
 * blocking Accept.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using ETUtil;
using JalroLio;
using System.Runtime.CompilerServices;

namespace ICCClientAndroidConnector
{
    public class ICCClientAndroidServer
    {
        public Thread thread { get; protected set; }
        public bool isRunning { get; protected set; }
        public string ip { get; protected set; }
        public int port { get; protected set; }
        public Random random { get; protected set; }
        public Dictionary<string, ICCClientAndroidTerminal> terminals { get; protected set; }
        /// <summary>
        /// Each new terminal gets this when it is accepted, so setting it later does not reach
        /// terminals that are already running.
        /// </summary>
        public LANBEFENDT433 lanbefen { get; set; }
        public Socket listener { get; protected set; }
        /// <summary>
        /// By default the server listens on all IPv4 interfaces on port 4545. Nothing binds until
        /// Start runs Run.
        /// </summary>
        public ICCClientAndroidServer(string ip = "0.0.0.0", int port = 4545)
        {
            this.random = new Random();
            this.terminals = new Dictionary<string, ICCClientAndroidTerminal>();
            this.ip = ip;
            this.port = port;
            this.thread = null;
            this.isRunning = false;
        }
        public void Run()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress ipAddress = IPAddress.Parse(this.ip);
            IPEndPoint localEndPoint = new IPEndPoint(ipAddress, this.port);

            listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                listener.Bind(localEndPoint);
                // Up to 20 pending connections can queue before the OS refuses more.
                listener.Listen(20);
                EventLogHelper.LogEvent(20002, System.Diagnostics.EventLogEntryType.Information, string.Format("ICCClientAndroid Server listening on {0}:{1}", this.ip, this.port));

                while (this.isRunning)
                {
                    // Accept blocks, so isRunning is checked again only after a client connects.
                    // Stop closes listener, which makes Accept throw and ends the loop through the
                    // catch.
                    Socket handler = listener.Accept();
                    // configura timeout de operacao de envio, para conseguir rapidamente identificar aqueles que perderam a conexao
                    handler.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                    handler.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 4000);
                    // Close waits up to 10 seconds for pending data to be sent.
                    LingerOption lingerOption = new LingerOption(true, 10);
                    handler.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);

                    EventLogHelper.LogEvent(20004, System.Diagnostics.EventLogEntryType.Information, string.Format("ICCClientAndroid Client ({0}) connected on this server ({1}:{2})", ((IPEndPoint)handler.RemoteEndPoint).Address.ToString(), this.ip, this.port));

                    // A random double joined with the current time is hashed to 32 hex digits to
                    // form the id. Dictionary.Add throws if the id is already present.
                    string terminalID = CryptographyHelper.CreateMD5(string.Format("{0}:{1}", this.random.NextDouble(), DateTime.Now));
                    ICCClientAndroidTerminal terminal = new ICCClientAndroidTerminal(this, terminalID, handler);
                    terminal.lanbefen = this.lanbefen;
                    // This lock is on this, the same monitor that MethodImplOptions.Synchronized
                    // uses for RemoveTerminal, so adding and removing never overlap.
                    lock (this) this.terminals.Add(terminalID, terminal);

                    terminal.Start();

                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("ERROR: {0}\nSTACK TRACE:\n{1}", e.Message, e.StackTrace);
                // Any error, including the one raised by closing listener during Stop, ends the
                // loop and clears isRunning, so Start can be called again.
                this.isRunning = false;
            }
            finally
            {
                listener.Close();
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveTerminal(string id)
        {
            // Terminal threads call this when their connection fails. An unknown or already
            // removed id has no effect, so repeated calls do nothing further.
            if (this.terminals.ContainsKey(id))
            {
                ICCClientAndroidTerminal terminal = this.terminals[id];
                terminal.Abort();
                this.terminals.Remove(id);
            }
        }

        public void Start()
        {
            if (this.isRunning)
            {
                throw new Exception("Already running!");
            }
            this.isRunning = true;
            this.thread = new Thread(this.Run);
            this.thread.Start();
        }
        public void Stop(bool force = false, bool join = true)
        {

            if (this.thread == null)
            {
                throw new Exception("Invalid operation: Stop terminal thread");
            }

            // Each terminal is told to stop without joining, so this thread does not wait on
            // terminal loops. The map is then emptied.
            lock (this)
            {
                foreach (KeyValuePair<string, ICCClientAndroidTerminal> kv in this.terminals)
                {
                    ICCClientAndroidTerminal terminal = kv.Value;
                    terminal.Stop(force, false);
                }
                this.terminals.Clear();
            }


            this.isRunning = false;
            // Closing the listener makes the blocked Accept in Run throw.
            this.listener?.Close();
            if (force)
            {
                // With force, the accept thread is aborted at once. Otherwise join decides whether
                // Stop waits for Run to finish.
                this.thread.Abort();
            }
            if (!force)
            {
                if (join)
                {
                    this.thread.Join();
                }
            }
        }
        public void Abort()
        {
            // Closes every terminal's socket and aborts its thread, then aborts the accept thread.
            // The dictionary keeps its entries.
            foreach (KeyValuePair<string, ICCClientAndroidTerminal> kv in this.terminals)
            {
                ICCClientAndroidTerminal terminal = kv.Value;
                terminal.Abort();
            }
            this.thread.Abort();
        }
        public void Join()
        {
            if (this.thread == null)
            {
                throw new Exception("Invalid thread");
            }
            this.thread.Join();
        }
    }
}
