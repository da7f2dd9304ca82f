/*
 * Polls a MySQL sales database on two background threads. Run reads sales newer than a time marker
 * and, when tdodevice is set, may assign an offer ticket to each sale's CPF. RunCliente reads
 * newly registered customers and sends their details to the LanriTec service, first looking the
 * customer up and then updating the record. Each loop has its own CSaleDBConnector, because a
 * MySQL connection carries only one open reader at a time. Start connects both, sets isRunning and
 * starts the threads. Each loop tests isRunning once per pass and then sleeps interval
 * milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ETUtil;
using ICCLibExtra;
using SysaTo;
using SysaTo.LanriTecSOAPService2;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace SaleDBConnector
{
    public class LinkerDBMonitor
    {
        public CSaleDBConnector saledb { get; protected set; }
        public CSaleDBConnector saledbCliente { get; protected set; }

        /// <summary>
        /// Pause in milliseconds between passes of both loops. It is read again on each pass, so a
        /// change takes effect after the current sleep.
        /// </summary>
        public int interval { get; set; }

        public System.Threading.Thread thread { get; protected set; }
        public System.Threading.Thread threadCliente { get; protected set; }

        /// <summary>
        /// Loop condition for both threads. Start sets it; Stop and Abort clear it.
        /// </summary>
        public Boolean isRunning { get; protected set; }

        public String executablePath { get; protected set; }
        public String basedir { get; protected set; }

        public String templatesdir { get; protected set; }

        public String saletemplatepath { get; protected set; }

        public String saletemplate { get; protected set; }
        public String saleitemtemplate { get; protected set; }


        public int terminal { get; protected set; }
        /// <summary>
        /// When null, Run still moves its marker over sales but assigns no tickets. It is checked
        /// for each row, so it can be set after Start.
        /// </summary>
        public TicketDeOfertaDevice tdodevice { get; set; }

        public Boolean processvendas { get; protected set; }
        public Boolean processclientes { get; protected set; }

        /// <summary>
        /// When null, RunCliente moves past new customers without calling the service.
        /// </summary>
        public LanriTec bunker { get; set; }

        public int idcaixa { get; protected set; }

        public LinkerDBMonitor(String server,
                String database,
                String username,
                String password,
                int interval = 5000, int terminal = 1,
                Boolean processclientes = true, Boolean processvendas = true,
                LanriTec bunker = null, int idcaixa = 0)
        {
            // Templates are found beside the entry assembly, not in the working directory.
            this.executablePath = Assembly.GetEntryAssembly().Location;
            this.basedir = Path.GetDirectoryName(executablePath);
            this.templatesdir = String.Format("{0}\\{1}", this.basedir, "Templates");
            this.saletemplatepath = String.Format("{0}\\{1}", this.templatesdir, "sale.xml");


            // The constructor throws if Templates\sale.xml cannot be opened, before any connector
            // is created.
            StreamReader saletemplatefile = new StreamReader(this.saletemplatepath);
            this.saletemplate = saletemplatefile.ReadToEnd();
            saletemplatefile.Close();

            this.saledb = new CSaleDBConnector(server, database, username, password);
            this.saledbCliente = new CSaleDBConnector(server, database, username, password);
            this.interval = interval;
            this.thread = null;
            this.threadCliente = null;
            this.terminal = terminal;

            this.bunker = bunker;

            this.processvendas = processvendas;
            this.processclientes = processclientes;

            this.idcaixa = idcaixa;

            this.tdodevice = null;
        }

        public void Run()
        {
            TemporalChangeMemory memory = new TemporalChangeMemory();
            // The sales marker starts at the current time shifted by ObjectUtil.delay_midb
            // minutes.
            memory.last = DateTime.Now.AddMinutes(ObjectUtil.delay_midb);

            Boolean activatoten = ObjectUtil.ativatoten;
            if (ObjectUtil.active_debug_dir)
            {
                TxtLog.Debug(String.Format("ATIVA TOTEN: {0}", ObjectUtil.ativatoten));
            }

            String query = "";

            // The query is chosen once, before the loop, so changing ativatoten or
            // active_delivery_big later has no effect until Run starts again. When ativatoten is
            // set, sales with status 'F' are read 20 at a time. Otherwise sales with status 'N'
            // are read 30 at a time.
            if (activatoten)
            {
                // Rows are grouped per sale and CPF and skip customers without a CPF. They are
                // ordered by their latest data plus hora, so the marker only moves forward within
                // a batch.
                query = "SELECT o.numlanc, c.cpf, COUNT(o.orcament_id) nitens, " +
                " MAX(CAST(CONCAT(o.data, ' ', o.hora) AS DATETIME)) datahora " +
                "FROM orcament o LEFT JOIN clientes c ON o.clientes_id = c.clientes_id " +
                "WHERE " +
                " c.cpf is not null AND c.cpf <> '' " +
                "AND o.status = 'F' and " +
                " o.data_hora_inicio > ?datahora " +
                "GROUP BY o.numlanc, c.cpf ORDER BY datahora ASC LIMIT 20";
            }
            else
            {
                if (ObjectUtil.active_delivery_big)
                {
                    // The inner join keeps only sales whose numlanc appears as numlanc_origem in
                    // cesta_entrega.
                    query = "SELECT o.numlanc, c.cpf, COUNT(o.orcament_id) nitens, " +
                  " MAX(CAST(CONCAT(o.data, ' ', o.hora) AS DATETIME)) datahora " +
                  "FROM orcament o LEFT JOIN clientes c ON o.clientes_id = c.clientes_id " +
                  "INNER JOIN " +
                  " cesta_entrega as ce " +
                  " ON o.numlanc = ce.numlanc_origem " +
                  "WHERE " +
                  " c.cpf is not null AND c.cpf <> '' " +
                  "AND o.status = 'N' " +
                  " and o.data_hora_inicio > ?datahora " +
                  "GROUP BY o.numlanc, c.cpf ORDER BY datahora ASC LIMIT 30";
                }
                else
                {
                    query = "SELECT o.numlanc, c.cpf, COUNT(o.orcament_id) nitens, " +
                  " MAX(CAST(CONCAT(o.data, ' ', o.hora) AS DATETIME)) datahora " +
                  "FROM orcament o LEFT JOIN clientes c ON o.clientes_id = c.clientes_id " +
                  "WHERE " +
                  " c.cpf is not null AND c.cpf <> '' " +
                  "AND o.status = 'N' " +
                  " and o.data_hora_inicio > ?datahora " +
                  "GROUP BY o.numlanc, c.cpf ORDER BY datahora ASC LIMIT 30";
                }

               
            }

            if (ObjectUtil.active_debug_dir)
            {
                TxtLog.Debug(String.Format("QUERY: {0}", query));
                TxtLog.Debug(String.Format("DATA e HORA : {0}", memory.last.ToString("yyyy-MM-dd HH:mm:ss")));
            }



            while (this.isRunning)
            {
                if (this.processvendas)
                {
                    MySqlDataReader reader = null;
                    try
                    {
                        MySqlCommand cmd = this.saledb.CreateCommand(query);
                        // The marker is bound as a formatted string, so sub-second parts are
                        // dropped.
                        cmd.Parameters.AddWithValue("?datahora", memory.last.ToString("yyyy-MM-dd HH:mm:ss"));


                        reader = cmd.ExecuteReader();
                        List<Int64> salesIds = new List<long>();
                        Dictionary<Int64, DateTime> dates = new Dictionary<long, DateTime>();
                        while (reader.Read())
                        {
                            Int64 numlanc = reader.GetInt64(0);
                            DateTime datetime = reader.GetDateTime(3);
                            salesIds.Add(numlanc);
                            // Dictionary.Add throws if a numlanc appears twice in one result. The
                            // catch then ends the pass, and the marker keeps the last row that got
                            // through.
                            dates.Add(numlanc, datetime);
                            // The marker takes each row's datahora column, while the WHERE clause
                            // compares the marker with data_hora_inicio.
                            memory.last = datetime;

                            // Tratar TDO

                            if (this.tdodevice != null)
                            {
                                String cpf = reader.GetString(1);

                                EventLogHelper.DebugLogEvent(10, 5276 /* Incluir TDO do CPF da venda recem finalizada */, EventLogEntryType.Information,
                                String.Format("TICKET DE OFERTA CPF: {0}", cpf)
                                );

                                if (ObjectUtil.active_debug_dir)
                                {
                                    TxtLog.Debug(String.Format("TICKET DE OFERTA CPF: {0}", cpf));
                                }


                                // A ticket is set only when verifyTicketForCPF returns false for
                                // this CPF and numlanc. The pair is then passed to
                                // writeTicketForCPF.
                                if (ObjectUtil.verifyTicketForCPF(cpf, numlanc))
                                {
                                    TxtLog.Debug(String.Format("JÁ EXISTE TICKET PAR O CPF: {0}. NÃO FOI SETADO OUTRO TICKET.", cpf));

                                }
                                else
                                {

                                    this.tdodevice.setTicketDeOfertaCPFSafe(cpf, true);
                                    ObjectUtil.writeTicketForCPF(cpf, numlanc);
                                }

                                // This pause runs for every row while a device is set, with the
                                // reader still open. A full batch of 20 rows holds the connection
                                // for at least 20 × 5 s = 100 s before the interval sleep.
                                System.Threading.Thread.Sleep(5000); // 5s para aguardar compra
                            }
                        }

                        // The reader is closed here only on success. The catch closes it if an
                        // exception left it open, so the next CreateCommand on this connection
                        // does not meet an open reader.
                        reader.Close();
                    }
                    catch (Exception e)
                    {
                        if (ObjectUtil.active_debug_dir)
                        {
                            TxtLog.Debug(String.Format("Erro ao ler vendas da base!\r\nMensagem: {0}\r\nStack Trace:\r\n{1}\r\n",
                           e.Message, e.StackTrace));
                        }

                        EventLogHelper.LogEvent(18001 /* Falha ao ler vendas da base */, EventLogEntryType.Error,
                          String.Format("Erro ao ler vendas da base!\r\nMensagem: {0}\r\nStack Trace:\r\n{1}\r\n",
                          e.Message, e.StackTrace));
                        if (reader != null)
                        {
                            if (!reader.IsClosed)
                            {
                                try
                                {
                                    reader.Close();
                                }
                                catch (Exception e2)
                                {
                                    EventLogHelper.LogEvent(18003 /* Falha ao fechar leitor da base */, EventLogEntryType.Error,
                                        String.Format("Falha ao fechar leitor da base!\r\nMensagem: {0}\r\nStack Trace:\r\n{1}\r\n",
                                        e2.Message, e2.StackTrace));
                                }
                            }
                        }
                    }
                }

                // The sleep runs even when processvendas is false, so a disabled loop idles
                // instead of spinning.
                System.Threading.Thread.Sleep(this.interval);
            }
        }

        public void RunCliente()
        {
            TemporalChangeMemory memory = new TemporalChangeMemory();
            // Customers registered in the minute before the thread starts are picked up on the
            // first pass.
            memory.last = DateTime.Now.AddMinutes(-1);
            // Tax IDs already handled at the marker's second.
            HashSet<String> handledAtLast = new HashSet<String>();

            while (this.isRunning)
            {
                if (this.processclientes)
                {
                    MySqlDataReader reader = null;

                    try
                    {
                        // Unlike the sales query this has no LIMIT, so one pass reads every
                        // customer at or after the marker.
                        String query = "SELECT clientes_id, cpf, cgc, nome, sexo, dtcadastro, data_nasc, " +
                            "telefone1, telefone2, celular, telefone_trabalho, email, cad_usuario_id " +
                        "FROM clientes WHERE cpf is not null AND cpf <> '' " +
                        "AND apagado = 'N' " +
                        "AND  dtcadastro >= ?dtcadastro " +
                        "ORDER BY dtcadastro  ASC";


                        MySqlCommand cmd = this.saledbCliente.CreateCommand(query);
                        cmd.Parameters.AddWithValue("?dtcadastro", memory.last.ToString("yyyy-MM-dd HH:mm:ss"));


                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            DateTime datetime = reader.GetDateTime(5);
                            // row_cpf is the key for handledAtLast. A null CPF becomes an empty
                            // string, although the query already excludes those.
                            String row_cpf = reader.IsDBNull(1) ? "" : reader.GetString(1);

                            // The query uses >=, so the rows at the marker time come back on every
                            // pass. Those already handled are skipped; another customer of that
                            // same second is still handled.
                            if (datetime > memory.last || (datetime == memory.last && !handledAtLast.Contains(row_cpf)))
                            {
                                EventLogHelper.DebugLogEvent(5, 17004, EventLogEntryType.Information,
                            String.Format("CLIENTE - {0}", datetime));


                                if (this.bunker != null)
                                {
                                    String db_cpf = reader.IsDBNull(1) ? "" : reader.GetString(1);

                                    // Rows that fail the CPF check only get a debug log. The
                                    // marker still moves past them below, so they are never
                                    // retried.
                                    Boolean is_cpf = ObjectUtil.isCPF(db_cpf, false);

                                    if (is_cpf)
                                    {
                                        String nome = reader.IsDBNull(3) ? "" : reader.GetString(3);

                                        String telefone1 = reader.IsDBNull(7) ? "" : reader.GetString(7);
                                        String telefone2 = reader.IsDBNull(8) ? "" : reader.GetString(8);
                                        String celular = reader.IsDBNull(9) ? "" : reader.GetString(9); // telefone prioritario
                                        String telefone_trabalho = reader.IsDBNull(10) ? "" : reader.GetString(10);

                                        String email = reader.IsDBNull(11) ? "" : reader.GetString(11);

                                        String nascimento = reader.IsDBNull(6) ? "" : reader.GetDateTime(6).ToString("dd/MM/yyyy");
                                        String sexo = reader.IsDBNull(4) ? "" : reader.GetString(4);


                                        String atendente = reader.IsDBNull(12) ? "000" : reader.GetString(12);


                                        // CHECA SE EXISTE PARA FAZER UPDATE!
                                        DadosBusca criteria = new DadosBusca();
                                        criteria.cpf = db_cpf;

                                        // The current record is fetched first so the update sends
                                        // its existing values back. Fields not overwritten below
                                        // keep what the service returned.
                                        acao acao_busca = this.bunker.BuscaConsumidor("fase1", criteria);


                                        acao_cadastro valor = new acao_cadastro();
                                        // If the lookup has no acao_A_cadastro, this access
                                        // throws. The catch ends the pass before the marker moves,
                                        // so this customer is read again on the next pass.
                                        valor.adesao = acao_busca.acao_A_cadastro.adesao;
                                        valor.bairro = acao_busca.acao_A_cadastro.bairro;
                                        valor.bloqueado = acao_busca.acao_A_cadastro.bloqueado;
                                        valor.cartao = acao_busca.acao_A_cadastro.cartao;
                                        valor.cartaotitular = acao_busca.acao_A_cadastro.cartaotitular;
                                        valor.cep = acao_busca.acao_A_cadastro.cep;
                                        valor.cidade = acao_busca.acao_A_cadastro.cidade;
                                        valor.clientedesde = acao_busca.acao_A_cadastro.clientedesde;
                                        valor.cnpj = acao_busca.acao_A_cadastro.cnpj;
                                        valor.codatendente = atendente;
                                        valor.complemento = acao_busca.acao_A_cadastro.complemento;
                                        valor.cpf = acao_busca.acao_A_cadastro.cpf;
                                        // For birth date, names and sex, the service value wins;
                                        // the database value only fills a null or empty one.
                                        valor.datanascimento = acao_busca.acao_A_cadastro.datanascimento != null && acao_busca.acao_A_cadastro.datanascimento != "" ? acao_busca.acao_A_cadastro.datanascimento : nascimento;
                                        valor.email = acao_busca.acao_A_cadastro.email;
                                        valor.endereco = acao_busca.acao_A_cadastro.endereco;
                                        valor.estado = acao_busca.acao_A_cadastro.estado;
                                        valor.estadocivil = acao_busca.acao_A_cadastro.estadocivil;
                                        valor.fontedados = acao_busca.acao_A_cadastro.fontedados;
                                        valor.grupo = acao_busca.acao_A_cadastro.grupo;
                                        valor.nome = acao_busca.acao_A_cadastro.nome != null && acao_busca.acao_A_cadastro.nome != "" ? acao_busca.acao_A_cadastro.nome : nome;
                                        valor.nomeportador = acao_busca.acao_A_cadastro.nomeportador != null && acao_busca.acao_A_cadastro.nomeportador != "" ? acao_busca.acao_A_cadastro.nomeportador : nome;
                                        valor.numero = acao_busca.acao_A_cadastro.numero;
                                        valor.profissao = acao_busca.acao_A_cadastro.profissao;
                                        valor.rg = acao_busca.acao_A_cadastro.rg;
                                        // Database sex "M" maps to "1"; any other value, empty
                                        // included, maps to "2".
                                        valor.sexo = acao_busca.acao_A_cadastro.sexo != null && acao_busca.acao_A_cadastro.sexo != "" ? acao_busca.acao_A_cadastro.sexo : (sexo == "M" ? "1" : "2");
                                        valor.telcelular = acao_busca.acao_A_cadastro.telcelular;
                                        valor.telcomercial = acao_busca.acao_A_cadastro.telcomercial;
                                        valor.telresidencial = acao_busca.acao_A_cadastro.telresidencial;
                                        valor.tipocliente = acao_busca.acao_A_cadastro.tipocliente;


                                        // Sobrescreve

                                        valor.cartao = db_cpf;
                                        // Card, email and mobile always come from the database
                                        // side. The card becomes the CPF, and an empty database
                                        // email is sent as empty.
                                        valor.email = email;

                                        // Fallback order is celular, telefone1, telefone2,
                                        // telefone_trabalho, and finally the CPF itself. For
                                        // example, with only telefone2 filled, telefone2 is sent.
                                        valor.telcelular = celular != null && celular != "" ? celular : (telefone1 != null && telefone1 != ""
                                            ? telefone1 : (telefone2 != null && telefone2 != "" ? telefone2 : (telefone_trabalho != null && telefone_trabalho != "" ? telefone_trabalho : db_cpf)));


                                        // Atualizacao de cadastro do cliente
                                        acao_busca = this.bunker.AtualizaCadastro("fase1", valor);


                                        // Log Debug!
                                        String json = JsonConvert.SerializeObject(acao_busca);

                                        if (ObjectUtil.active_debug_dir)
                                        {
                                            TxtLog.Debug(json);
                                        }

                                        // The update response is serialized a second time here for
                                        // the event log.
                                        EventLogHelper.LogEvent(6600 /* retorno da atualização */, EventLogEntryType.Information, JsonConvert.SerializeObject(acao_busca));

                                    }
                                    else
                                    {
                                        EventLogHelper.DebugLogEvent(5, 17250, EventLogEntryType.Information,
                                            String.Format("CPF INVALIDO - {0}", db_cpf));
                                    }


                                }

                                // The set only holds CPFs at the current marker second, because a
                                // strictly newer time empties it before adding. Example: the
                                // marker is 10:00:05 with {A}. On the next pass, A at 10:00:05 is
                                // skipped and B at 10:00:05 is handled, making {A, B}. Then C at
                                // 10:00:07 clears the set to {C} and moves the marker.
                                if (datetime > memory.last)
                                    handledAtLast.Clear();
                                handledAtLast.Add(row_cpf);
                                memory.last = datetime;


                            }
                        }

                        // Any exception ends the pass with the marker at the last completed row,
                        // so the rest of the batch is read again on the next pass.
                        reader.Close();
                    }
                    catch (Exception e)
                    {
                        EventLogHelper.LogEvent(18001 /* Falha ao ler clientes da base */, EventLogEntryType.Error,
                          String.Format("Erro ao ler clientes da base!\r\nMensagem: {0}\r\nStack Trace:\r\n{1}\r\n",
                          e.Message, e.StackTrace));
                        if (reader != null)
                        {
                            if (!reader.IsClosed)
                            {
                                try
                                {
                                    reader.Close();
                                }
                                catch (Exception e2)
                                {
                                    EventLogHelper.LogEvent(18003 /* Falha ao fechar leitor da base */, EventLogEntryType.Error,
                                        String.Format("Falha ao fechar leitor da base!\r\nMensagem: {0}\r\nStack Trace:\r\n{1}\r\n",
                                        e2.Message, e2.StackTrace));
                                }
                            }
                        }
                    }
                }
                System.Threading.Thread.Sleep(this.interval);
            }
        }

        /// <summary>
        /// Inicia a thread do monitoramento do banco de dados
        /// </summary>
        public void Start()
        {
            // Connect only logs failures, so Start goes on even when the database is down. Each
            // loop reconnects on its own through CreateCommand.
            this.saledb.Connect();
            this.saledbCliente.Connect();


            this.thread = new System.Threading.Thread(this.Run);
            this.threadCliente = new System.Threading.Thread(this.RunCliente);

            // This must be set before the threads start: each loop checks it first and would exit
            // at once if it were still false.
            this.isRunning = true;


            this.thread.Start();
            this.threadCliente.Start();

        }

        public void Stop()
        {
            this.isRunning = false;
            // Waits for each loop to finish its current pass and sleep, which can include ticket
            // pauses. Calling Stop before Start throws, because the threads are still null.
            this.thread.Join();
            this.threadCliente.Join();
        }

        public void Abort()
        {
            this.isRunning = false;
            // Unlike Stop, this does not wait, and the null-conditional calls let it run before
            // Start.
            this.thread?.Abort();
            this.threadCliente?.Abort();
        }

        public void Join()
        {
            // Does not clear isRunning, so it blocks until something else clears it or both
            // threads end.
            this.thread.Join();
            this.threadCliente.Join();
        }

    }
}
