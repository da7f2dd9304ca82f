/*
 * Drives one Android terminal over a socket with a request–response protocol. Each message is a
 * decimal byte count, a newline, then that many bytes of indented JSON. Run polls with
 * "input-bico" until stopped. The answer carries nothing, or returns sales to push back into
 * lanbefen.sales, or names a nozzle whose pending sales are popped and sent with "received-venda"
 * together with the service credentials the constructor read from Config\config_bunker.json. A
 * communication failure removes the terminal from its server on a separate thread.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ETUtil;
using JalroLio;

namespace ICCClientAndroidConnector
{
    public class ICCClientAndroidTerminal
    {
        public ICCClientAndroidServer server { get; protected set; }
        public string id { get; protected set; }
        public Thread thread { get; protected set; }
        public Socket socket { get; protected set; }
        public bool isRunning { get; protected set; }
        public NetworkStream socketNetworkStream { get; protected set; }
        public StreamReader socketStreamReader { get; protected set; }
        public StreamWriter socketStreamWriter { get; protected set; }
        public LANBEFENDT433 lanbefen { get; set; }
        public string idLoja { get; set; }
        public string login { get; set; }
        public string senha { get; set; }
        public string bunkerconfigfilepath { get; set; }
        public string idCliente { get; set; }

        public ICCClientAndroidTerminal(ICCClientAndroidServer server, string id, Socket socket)
        {
            this.server = server;
            this.id = id;
            this.socket = socket;
            // The reader and writer share the socket's stream. SendCommand writes straight to the
            // socket but reads replies through socketStreamReader, whose buffer keeps any bytes
            // that arrive right after the size line.
            this.socketNetworkStream = new NetworkStream(this.socket);
            this.socketStreamReader = new StreamReader(this.socketNetworkStream);
            this.socketStreamWriter = new StreamWriter(this.socketNetworkStream);

            string assemblyLocation = Assembly.GetEntryAssembly().Location;
            string assemblyDirectory = Path.GetDirectoryName(assemblyLocation);
            // A missing file or key throws here, and the exception goes to whoever creates the
            // terminal, which is the server's accept loop.
            this.bunkerconfigfilepath = string.Format("{0}\\{1}", assemblyDirectory, "Config\\config_bunker.json");
            StreamReader configReader = new StreamReader(this.bunkerconfigfilepath);
            string configText = configReader.ReadToEnd();
            configReader.Close();

            JObject config = JsonConvert.DeserializeObject<JObject>(configText);
            // The credentials sit under dalvavio.soap: authentication holds username and password,
            // and parameters holds idcliente and idloja.
            this.login = (string)config["dalvavio"]["soap"]["authentication"]["username"];
            this.senha = (string)config["dalvavio"]["soap"]["authentication"]["password"];
            this.idCliente = (string)config["dalvavio"]["soap"]["parameters"]["idcliente"];
            this.idLoja = (string)config["dalvavio"]["soap"]["parameters"]["idloja"];
        }

        /// <summary>
        /// parameters carries the sale list as a JSON string nested inside the message, while
        /// bunker is an object built from args.
        /// </summary>
        public JObject BuildCommand(string type, List<GetSalePAFResult> saleList, Dictionary<string, object> args)
        {
            JObject command = new JObject();
            command["type"] = type;
            command["parameters"] = JsonConvert.SerializeObject(saleList);
            command["bunker"] = JObject.FromObject(args);

            // The logged copy masks senha so the password never reaches debug.log. The command
            // that is returned keeps the real value.
            JObject logCommand = (JObject)command.DeepClone();
            JObject logBunker = logCommand["bunker"] as JObject;
            if (logBunker != null && logBunker["senha"] != null)
            {
                logBunker["senha"] = "***";
            }
            TxtLog.Debug(string.Format("result{0}", logCommand));
            return command;
        }
        public JObject BuildCommand(string type)
        {
            JObject command = new JObject();
            command["type"] = type;
            // The literal "none" marks a command that has no parameters.
            command["parameters"] = "none";
            return command;
        }
        public JObject BuildCommand(string type, string[] args)
        {
            JObject command = new JObject();
            command["type"] = type;
            // Here parameters is a JSON array, unlike the string values the other overloads set.
            command["parameters"] = JToken.FromObject(args);
            return command;
        }

        public void Run()
        {
            try
            {
                while (this.isRunning)
                {
                    // Each iteration is one blocking round trip, and the terminal's answer is in
                    // data.
                    JObject response = this.SendCommand("input-bico");
                    string data = (string)response["data"];
                    // "none" means there is nothing to do, and the loop polls again at once.
                    if (data.Equals("none"))
                    {
                        continue;
                    }
                    if (data.Equals("voltar"))
                    {
                        string raws = (string)response["raws"];
                        // raws arrives as JSON text, and doubled backslashes are stripped before
                        // it is parsed into a sale list.
                        string cleanRaws = raws.Replace("\\\\", "");
                        List<GetSalePAFResult> returnedSales = JsonConvert.DeserializeObject<List<GetSalePAFResult>>(cleanRaws);
                        for (int index = 0; index < returnedSales.Count; index++)
                        {
                            // Each sale is rebuilt from its raw field. Its nozzle number as two
                            // digits (3 becomes "03") is then mapped through the lanbefen tables
                            // to the lane nozzle, then to the fuel type, then to the product name.
                            GetSalePAFResult sale = new GetSalePAFResult(returnedSales[index].raw);
                            sale.BicoNaPista = ObjectUtil.DicTransform(sale.bico.ToString("00"), this.lanbefen.bicoNaPista);
                            sale.TipoDeCombustivel = ObjectUtil.DicTransform(sale.BicoNaPista, this.lanbefen.tipoCombustivel);
                            sale.NomeDoProduto = ObjectUtil.DicTransform(sale.TipoDeCombustivel, this.lanbefen.produtoCombustivel);
                            // The service fields are strings. The total is unit price times
                            // volume, so a price of 5 and a volume of 10 give "50".
                            sale.precoTotalBunker = string.Concat(sale.PrecoUnitario * sale.VolumeTotal);
                            sale.precoUnitarioBunker = string.Concat(sale.PrecoUnitario);
                            sale.volumeBunker = string.Concat(sale.VolumeTotal);
                            // The returned sales go back into the sale store, which every terminal
                            // of this server shares through lanbefen.
                            this.lanbefen.sales.Push(sale, false);
                        }
                    }
                    else
                    {
                        // Any other data is a nozzle number. A non-numeric value makes int.Parse
                        // throw, which ends this terminal through the catch.
                        int bicoNumber = int.Parse(data);
                        string bicoKey = bicoNumber.ToString("00");
                        // Nozzle 7 becomes key "07" and is mapped through bicosdic. A result that
                        // is not a number leaves bicoId at 0.
                        string bico = ObjectUtil.DicTransform(bicoKey, this.lanbefen.bicosdic);
                        int bicoId = 0;
                        int.TryParse(bico, out bicoId);
                        GetSalePAFResult lastSale = null;
                        List<GetSalePAFResult> sales = new List<GetSalePAFResult>();
                        // TryPopAll fills sales with the nozzle's pending sales. When it reports
                        // none, only a console line is written and polling continues.
                        if (!this.lanbefen.sales.TryPopAll(bicoId, sales, out lastSale, true))
                        {
                            Console.WriteLine("BICO SEM VENDA!!!!");
                        }
                        else
                        {
                            TxtLog.Debug(string.Format("list{0}", sales.ToString()));
                            EventLogHelper.LogEvent(23231, EventLogEntryType.Information, string.Format("Lendo bico {0}", bico));
                            // The reply to received-venda is not examined.
                            this.SendCommand("received-venda", sales, new Dictionary<string, object>()
                            {
                                { "login", this.login },
                                { "senha", this.senha },
                                { "idCliente", this.idCliente },
                                { "idLoja", this.idLoja }
                            });
                        }
                    }
                }
                // This is reached only after Stop clears isRunning, and only once the current
                // round trip has finished.
                this.socket.Shutdown(SocketShutdown.Both);
                this.socket.Close();
            }
            catch (Exception e)
            {
                // The base exception is logged as Information, and the server is then asked to
                // drop this terminal.
                EventLogHelper.LogEvent(8000, EventLogEntryType.Information, string.Concat(e.GetBaseException()));
                this.RemoveTerminal();
            }
        }

        /// <summary>
        /// Reads ASCII text until the peer closes or "&lt;EOF&gt;" appears, sends everything it
        /// read back, then shuts the socket down.
        /// </summary>
        public void Run2()
        {
            string text = "";
            while (true)
            {
                byte[] buffer = new byte[1024];
                int received = this.socket.Receive(buffer);
                if (received == 0)
                {
                    break;
                }
                text += Encoding.ASCII.GetString(buffer, 0, received);
                if (text.IndexOf("<EOF>") > -1)
                {
                    break;
                }
            }
            Console.WriteLine("Text received: {0}", text);
            byte[] reply = Encoding.ASCII.GetBytes(text);
            this.socket.Send(reply);
            this.socket.Shutdown(SocketShutdown.Both);
            this.socket.Close();
        }

        public void Start()
        {
            if (this.isRunning)
            {
                throw new Exception("Already running!");
            }
            // The flag is set before the thread starts, so the loop condition in Run holds on its
            // first check.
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
            // Run checks the flag only between round trips. A blocked read keeps the thread alive
            // until the reply comes or force aborts the thread.
            this.isRunning = false;
            if (force)
            {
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
            // The socket is closed first so that any blocked read fails before the thread is
            // aborted.
            this.socket.Close();
            this.thread.Abort();
        }

        public JObject SendCommand(string type, List<GetSalePAFResult> saleList, Dictionary<string, object> args)
        {
            // Null arguments become empty ones, so the command always carries a parameters list
            // and a bunker object.
            if (saleList == null)
            {
                saleList = new List<GetSalePAFResult>();
            }
            if (args == null)
            {
                args = new Dictionary<string, object>();
            }
            return this.SendCommand(this.BuildCommand(type, saleList, args));
        }
        public JObject SendCommand(string type)
        {
            return this.SendCommand(this.BuildCommand(type));
        }
        public JObject SendCommand(string type, string[] args)
        {
            return this.SendCommand(this.BuildCommand(type, args));
        }
        public JObject SendCommand(JObject command)
        {
            string message = JsonConvert.SerializeObject(command, Formatting.Indented);
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);
            // For example, a 120-byte UTF-8 body is sent as "120\n" followed by those 120 bytes.
            string header = string.Format("{0}\n", messageBytes.Length);
            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            try
            {
                this.socket.Send(headerBytes);
                this.socket.Send(messageBytes);
                // The reply uses the same framing: a size line, then the body.
                string sizeLine = this.socketStreamReader.ReadLine();
                if (sizeLine == null)
                {
                    throw new Exception("Null message size. Aborted");
                }
                EventLogHelper.LogEvent(11220, EventLogEntryType.Information, sizeLine);
                int size = int.Parse(sizeLine);
                // The size is taken as a count of characters read through the StreamReader.
                char[] buffer = new char[size];
                int read = 0;
                while (read < size)
                {
                    int count = this.socketStreamReader.Read(buffer, read, size - read);
                    // If the peer closes early, the loop stops and the unread part of buffer stays
                    // as '\0' characters.
                    if (count == 0)
                    {
                        break;
                    }
                    read += count;
                }
                string responseText = new string(buffer);
                EventLogHelper.LogEvent(11221, EventLogEntryType.Information, responseText);
                return JsonConvert.DeserializeObject<JObject>(responseText);
            }
            catch (Exception)
            {
                // Any failure schedules removal and returns null, including a send that exceeds
                // the server's 4-second send timeout.
                this.RemoveTerminal();
                return null;
            }
        }
        /// <summary>
        /// Sends one framed message without waiting for a reply. Only a socket error triggers
        /// removal.
        /// </summary>
        public void SendCommand2(JObject command)
        {
            string message = JsonConvert.SerializeObject(command, Formatting.Indented);
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);
            string header = string.Format("{0}\n", messageBytes.Length);
            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            try
            {
                this.socket.Send(headerBytes);
                this.socket.Send(messageBytes);
            }
            catch (SocketException)
            {
                this.RemoveTerminal();
            }
        }
        public void RemoveTerminal()
        {
            // Removal runs on a new thread because the server's RemoveTerminal aborts this
            // terminal's thread. Called directly from Run, it would abort the very thread that is
            // doing the removal.
            Thread removeThread = new Thread(() => this.server.RemoveTerminal(this.id));
            removeThread.Start();
        }
    }
}
