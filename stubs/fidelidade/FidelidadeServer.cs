// STAND-IN for the loyalty SOAP service ("fidelidade") that SysaTo.LanriTec calls. It is not the
// real service: a small HTTP server on 127.0.0.1 that keeps consumers, sales and points in memory,
// answers BuscaConsumidor, AtualizaCadastro, InsereVenda and EstornaVenda, and serves the
// offer-ticket and totem pages whose URLs it returns.
// Start: mono FidelidadeStub.exe [port]   (default 8085; SOAP endpoint http://127.0.0.1:PORT/fidelidade)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using SysaTo.LanriTecSOAPService2;

namespace FidelidadeStub
{
    public class Sale
    {
        public venda venda;
        public string cpf;
        public int points;
        public bool reversed;
    }

    public class FidelidadeServer
    {
        public const string NoLoyaltyCpf = "00000000000";

        public int port { get; }
        public string baseurl => $"http://127.0.0.1:{port}";
        public Dictionary<string, acao_cadastro> consumers { get; } = new Dictionary<string, acao_cadastro>();
        public Dictionary<string, Sale> sales { get; } = new Dictionary<string, Sale>();
        public Dictionary<string, int> points { get; } = new Dictionary<string, int>();
        protected HttpListener listener;

        public FidelidadeServer(int port)
        {
            this.port = port;
            consumers[NoLoyaltyCpf] = new acao_cadastro { cpf = NoLoyaltyCpf, cartao = NoLoyaltyCpf, nome = "SEM FIDELIZACAO" };
        }

        public static void Main(string[] args)
        {
            FidelidadeServer server = new FidelidadeServer(args.Length > 0 ? int.Parse(args[0]) : 8085);
            server.Start();
            Console.WriteLine($"fidelidade stand-in listening on {server.baseurl}/fidelidade");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add($"{baseurl}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        protected void Handle(HttpListenerContext context)
        {
            string body;
            string contenttype = "text/xml; charset=utf-8";
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string cpf = context.Request.QueryString["cpf"] ?? context.Request.QueryString["c1"] ?? "";
                if (path == "/ticket" || path == "/totem")
                {
                    contenttype = "text/html; charset=utf-8";
                    body = Page(path.Substring(1), cpf);
                }
                else
                {
                    body = Soap(new StreamReader(context.Request.InputStream).ReadToEnd());
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = Envelope($"<s:Fault><faultcode>s:Server</faultcode><faultstring>{System.Security.SecurityElement.Escape(e.Message)}</faultstring></s:Fault>");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = contenttype;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        protected string Page(string kind, string cpf)
        {
            acao_cadastro consumer;
            lock (consumers)
            {
                if (!consumers.TryGetValue(cpf, out consumer))
                    return "<html><body>Consumidor nao encontrado</body></html>";
                int saldo;
                points.TryGetValue(consumer.cartao ?? "", out saldo);
                return $"<html><body><h1>{(kind == "totem" ? "Totem" : "Ticket de Ofertas")}</h1><p>{consumer.nome}</p><p>CPF {cpf}</p><p>Saldo: {saldo}</p></body></html>";
            }
        }

        protected string Soap(string request)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlElement call = (XmlElement)doc.SelectSingleNode("//*[local-name()='Body']/*");
            string operation = call.LocalName.Replace("Request", "");
            acao result;
            lock (consumers)
            {
                switch (operation)
                {
                    case "BuscaConsumidor":
                        result = BuscaConsumidor(Read<DadosBusca>(call, "opcoesbuscaconsumidor"));
                        break;
                    case "AtualizaCadastro":
                        result = AtualizaCadastro(Read<acao_cadastro>(call, "cliente"));
                        break;
                    case "InsereVenda":
                        result = InsereVenda(Read<venda>(call, "venda"));
                        break;
                    case "EstornaVenda":
                        result = EstornaVenda(call.SelectSingleNode("*[local-name()='id_vendapdv']")?.InnerText);
                        break;
                    default:
                        throw new NotSupportedException(operation);
                }
            }
            string name = operation + "Response";
            // The answer's member element takes the namespace the client gave its own members.
            string memberns = call.FirstChild?.NamespaceURI ?? "";
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                XmlSerializerNamespaces none = new XmlSerializerNamespaces();
                none.Add("", memberns);
                new XmlSerializer(typeof(acao), new XmlRootAttribute(name) { Namespace = memberns }).Serialize(writer, result, none);
            }
            return Envelope($"<{name} xmlns=\"fidelidade\">{xml}</{name}>");
        }

        protected static T Read<T>(XmlElement call, string member)
        {
            XmlNode node = call.SelectSingleNode($"*[local-name()='{member}']");
            if (node == null)
                return default(T);
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(member) { Namespace = node.NamespaceURI });
            return (T)serializer.Deserialize(new XmlNodeReader(node));
        }

        protected static string Envelope(string body)
        {
            return $"<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>{body}</s:Body></s:Envelope>";
        }

        protected acao_cadastro FindByCard(string cartao)
        {
            foreach (acao_cadastro consumer in consumers.Values)
                if (!string.IsNullOrEmpty(cartao) && consumer.cartao == cartao)
                    return consumer;
            return null;
        }

        protected acao Saldo(acao result, string cartao)
        {
            int saldo;
            points.TryGetValue(cartao, out saldo);
            result.acao_H_saldo = new acao_saldo { saldototal = saldo.ToString(), saldodisponivel = saldo.ToString() };
            return result;
        }

        /// <summary>
        /// A known consumer comes with its ticket-of-offers URL; an unknown one gets an empty
        /// record for the CPF searched, with no card.
        /// </summary>
        public acao BuscaConsumidor(DadosBusca busca)
        {
            acao_cadastro consumer = null;
            if (!string.IsNullOrEmpty(busca?.cpf))
                consumers.TryGetValue(busca.cpf, out consumer);
            else if (!string.IsNullOrEmpty(busca?.cartao))
                consumer = FindByCard(busca.cartao);
            if (consumer == null)
                return new acao { coderro = "2", msgerro = "CONSUMIDOR NAO ENCONTRADO", acao_A_cadastro = new acao_cadastro { cpf = busca?.cpf ?? "", cartao = "", nome = "" } };
            acao result = new acao { coderro = "0", msgerro = "CONSUMIDOR ENCONTRADO", acao_A_cadastro = consumer };
            if (consumer.cpf != NoLoyaltyCpf)
            {
                consumer.urltotem = $"{baseurl}/totem?loja=1";
                result.acao_B_Ticket_de_Ofertas = new acao_ticketdeofertas { url_ticketdeofertas = $"{baseurl}/ticket?cpf={consumer.cpf}" };
            }
            return result;
        }

        public acao AtualizaCadastro(acao_cadastro cliente)
        {
            if (cliente == null || (string.IsNullOrEmpty(cliente.cpf) && string.IsNullOrEmpty(cliente.cartao)))
                return new acao { coderro = "5", msgerro = "CADASTRO SEM CPF OU CARTAO" };
            string key = !string.IsNullOrEmpty(cliente.cpf) ? cliente.cpf : cliente.cartao;
            bool novo = !consumers.ContainsKey(key);
            if (string.IsNullOrEmpty(cliente.cpf))
                cliente.cpf = key;
            consumers[key] = cliente;
            return new acao { coderro = "0", msgerro = novo ? "CADASTRO INCLUIDO" : "CADASTRO ATUALIZADO", acao_A_cadastro = cliente };
        }

        /// <summary>
        /// A sale on the card of a registered consumer earns one point per whole real of its net
        /// total ("19"); any other sale is registered without loyalty ("VENDA AVULSA OK").
        /// </summary>
        public acao InsereVenda(venda venda)
        {
            if (venda == null || string.IsNullOrEmpty(venda.id_vendapdv))
                return new acao { coderro = "6", msgerro = "VENDA SEM IDENTIFICADOR" };
            if (sales.ContainsKey(venda.id_vendapdv))
                return new acao { coderro = "3", msgerro = "VENDA JA REGISTRADA" };
            acao_cadastro consumer = FindByCard(venda.cartao);
            Sale sale = new Sale { venda = venda };
            sales[venda.id_vendapdv] = sale;
            if (consumer == null || consumer.cpf == NoLoyaltyCpf)
                return new acao { coderro = "0", msgerro = "VENDA AVULSA OK" };
            double total;
            double.TryParse(venda.valortotalliquido, NumberStyles.Float, CultureInfo.InvariantCulture, out total);
            sale.cpf = consumer.cpf;
            sale.points = (int)Math.Floor(total);
            int saldo;
            points.TryGetValue(consumer.cartao, out saldo);
            points[consumer.cartao] = saldo + sale.points;
            return Saldo(new acao { coderro = "19", msgerro = "VENDA REGISTRADA COM FIDELIZACAO" }, consumer.cartao);
        }

        public acao EstornaVenda(string id_vendapdv)
        {
            Sale sale;
            if (id_vendapdv == null || !sales.TryGetValue(id_vendapdv, out sale) || sale.reversed)
                return new acao { coderro = "4", msgerro = "VENDA NAO ENCONTRADA" };
            sale.reversed = true;
            if (sale.points == 0)
                return new acao { coderro = "0", msgerro = "ESTORNO OK" };
            points[sale.venda.cartao] -= sale.points;
            return Saldo(new acao { coderro = "0", msgerro = "ESTORNO OK" }, sale.venda.cartao);
        }
    }
}
