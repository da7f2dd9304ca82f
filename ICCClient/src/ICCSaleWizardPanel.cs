/*
 * Runs one queued item at a time on a background thread: Start spawns Run, and Join waits for it
 * and returns resultcode. Run picks a converter by the item's format. It turns sale XML, NF-e XML
 * or the semicolon text file into a venda and posts it with InsereVenda, or it cancels a sale by
 * file name with EstornarVenda. Any other format is handed to customerflow, whose result becomes
 * this panel's result. Status text from the worker goes through ShowStatus to the control's
 * thread. doInitialize must run before Start so that bunker is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ETUtil;
using ICCLib;
using Newtonsoft.Json;
using SysaTo;
using SysaTo.LanriTecSOAPService2;

namespace ICCClient
{
    /// <summary>
    /// The "Venda" tab: sends each queued sale file to the loyalty service on its own thread and
    /// shows the item and the service's answer. Customer files go to customerflow.
    /// </summary>
    public class ICCSaleWizardPanel : UserControl
    {
        public ICCFlow customerflow { get; set; }
        public LanriTec bunker { get; set; }
        public ICCQueue queue { get; set; }
        public FormMain mainform { get; set; }
        public Thread thread { get; protected set; }
        /// <summary>
        /// The worker thread writes it and Join reads it after the thread ends. Every path through
        /// Run sets it, so each item replaces the previous value.
        /// </summary>
        public int resultcode { get; protected set; }

        private Label labelItem;
        private TextBox textBoxResult;

        public ICCSaleWizardPanel()
        {
            labelItem = new Label { Dock = DockStyle.Top, Height = 40, Text = "Nenhuma venda em processamento." };
            textBoxResult = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            // The Fill control is added before the Top one because WinForms docks the last-added
            // control first. The label therefore takes the top strip and the text box fills the
            // rest.
            Controls.Add(textBoxResult);
            Controls.Add(labelItem);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Connects to the loyalty service of Config\config_bunker.json.
        /// </summary>
        public void doInitialize()
        {
            bunker = mainform.getLanriTecInfoJson();
        }

        public void Start(ICCQueueItem queueitem)
        {
            // Each call makes a new thread and overwrites thread, so Join only waits for the most
            // recent one.
            thread = new Thread(() => Run(queueitem));
            thread.Start();
        }

        /// <summary>
        /// Waits for the item being processed: 0 when the service took it, otherwise 1.
        /// </summary>
        public int Join()
        {
            // If no thread was ever started, Join returns the current resultcode, which is 0
            // before any run.
            if (thread != null)
                thread.Join();
            return resultcode;
        }

        protected void ShowStatus(string item, string result)
        {
            // Run calls this from the worker thread. BeginInvoke queues the same call on the UI
            // thread without blocking the worker, and the call then re-enters here on the UI
            // thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { ShowStatus(item, result); }));
            else
            {
                // A null argument leaves that part of the display unchanged, so Run can update
                // only the result.
                if (item != null) labelItem.Text = item;
                if (result != null) textBoxResult.Text = result;
            }
        }

        protected void Run(ICCQueueItem queueitem)
        {
            // The label falls back to the file path, and then to "-", when the item has no file
            // name.
            string name = queueitem.fileName ?? queueitem.FilePath ?? "-";
            ShowStatus($"[{queueitem.format}] {name}", "Processando...");
            try
            {
                acao result;
                switch (queueitem.format)
                {
                    case "xml/venda":
                    case "xmll/venda":
                        // Both sale format strings go through the same XML reader.
                        result = bunker.InsereVenda("fase1", VendaFromSaleXml(queueitem.XmlDoc));
                        resultcode = SaleAccepted(result) ? 0 : 1;
                        break;
                    case "xml/nfe":
                        result = bunker.InsereVenda("fase1", VendaFromNFe(queueitem.XmlDoc));
                        resultcode = SaleAccepted(result) ? 0 : 1;
                        break;
                    case "txt/arquivodevenda":
                        result = bunker.InsereVenda("fase1", VendaFromText(queueitem.fileName, queueitem.RawSource));
                        resultcode = SaleAccepted(result) ? 0 : 1;
                        break;
                    case "txt/estornodevenda":
                        // A cancellation counts as done only on coderro "0". SaleAccepted is not
                        // consulted.
                        result = bunker.EstornarVenda("fase1", queueitem.fileName);
                        resultcode = result.coderro == "0" ? 0 : 1;
                        break;
                    default:
                        // customerflow runs on its own thread, and Join blocks this worker until
                        // it ends. The early return skips the answer display below.
                        customerflow.Start(queueitem);
                        resultcode = customerflow.Join();
                        ShowStatus(null, "Cliente processado.");
                        return;
                }
                // The error code and message head the text, followed by the whole answer object as
                // indented JSON.
                ShowStatus(null, $"({result.coderro}) {result.msgerro}\r\n{JsonConvert.SerializeObject(result, Newtonsoft.Json.Formatting.Indented)}");
            }
            catch (Exception e)
            {
                // Any failure counts as not accepted, including a parse error in the converters or
                // a service fault, and it is logged with its stack trace.
                resultcode = 1;
                EventLogHelper.LogEvent(310010, EventLogEntryType.Error, $"[VENDA] {name}: {e.Message}\r\n{e.StackTrace}");
                ShowStatus(null, $"ERRO: {e.Message}");
            }
        }

        /// <summary>
        /// The answers the terminal flows take as a registered sale.
        /// </summary>
        protected static bool SaleAccepted(acao result)
        {
            // For example, coderro "19" gives true, and any coderro with msgerro "VENDA AVULSA OK"
            // gives true. Every other pairing gives false.
            return result.coderro == "19" || result.coderro == "36" || result.msgerro == "VENDA AVULSA OK";
        }

        /// <summary>
        /// A sale in the layout of Templates\sale.xml; its cartao is the CPF or card, empty for a
        /// sale without loyalty.
        /// </summary>
        protected static venda VendaFromSaleXml(XmlDocument doc)
        {
            // The ICCGERTECFlow is used only for its node readers and PopulaVenda, which fill the
            // venda from the named paths of doc.
            ICCGERTECFlow reader = new ICCGERTECFlow(null);
            venda ovenda = new venda();
            // A missing cartao node gives an empty card instead of null.
            ovenda.cartao = doc.SelectSingleNode("venda/cartao")?.InnerText ?? "";
            return reader.PopulaVenda(ovenda,
                reader.DesserializerXmlElement(doc, null, "venda/id_venda"),
                reader.DesserializerXmlElement(doc, null, "venda/data"),
                reader.DesserializerXmlElement(doc, null, "venda/hora"),
                reader.DesserializerXmlElement(doc, null, "venda/cupom"),
                reader.DesserializerXmlElement(doc, null, "venda/valortotal"),
                reader.DesserializerXmlElement(doc, null, "venda/formapagamento"),
                reader.DesserializerXmlNodeList(doc, null, "venda/items/item"));
        }

        /// <summary>
        /// A standard NF-e: its number, emission time, the buyer's CPF as card, the products and
        /// the total vNF.
        /// </summary>
        protected static venda VendaFromNFe(XmlDocument doc)
        {
            // This returns an empty string when the child path is missing, so absent fields become
            // empty strings.
            Func<XmlNode, string, string> text = (node, path) => node.SelectSingleNode(path)?.InnerText ?? "";
            // Matching on local-name() ignores the NF-e namespace, so the XPath works whatever
            // prefix or default namespace the document declares.
            XmlNode inf = doc.SelectSingleNode("//*[local-name()='infNFe']");
            string emissao = text(inf, "*[local-name()='ide']/*[local-name()='dhEmi']");
            // A dhEmi of at least 19 characters, in the form yyyy-MM-ddTHH:mm:ss plus an offset,
            // becomes "yyyy-MM-dd HH:mm:ss": characters 0–9, a space, then characters 11–18. A
            // shorter value is passed on unchanged, and the payment form is left empty.
            venda ovenda = NewVenda(text(inf, "*[local-name()='ide']/*[local-name()='nNF']"),
                emissao.Length >= 19 ? emissao.Substring(0, 10) + " " + emissao.Substring(11, 8) : emissao,
                text(inf, "*[local-name()='dest']/*[local-name()='CPF']"),
                text(inf, "*[local-name()='total']/*[local-name()='ICMSTot']/*[local-name()='vNF']"), "");
            List<vendaitem> itens = new List<vendaitem>();
            foreach (XmlNode det in inf.SelectNodes("*[local-name()='det']"))
            {
                XmlNode prod = det.SelectSingleNode("*[local-name()='prod']");
                // The nItem attribute becomes the item id. Without it, the item's position
                // counting from 1 is used.
                itens.Add(NewItem(det.Attributes["nItem"]?.Value ?? (itens.Count + 1).ToString(), text(prod, "*[local-name()='cProd']"),
                    text(prod, "*[local-name()='xProd']"), text(prod, "*[local-name()='qCom']"), text(prod, "*[local-name()='vProd']")));
            }
            ovenda.itens = itens.ToArray();
            return ovenda;
        }

        /// <summary>
        /// The plain text sale file (README): a line "V;cartao;yyyy-MM-dd;HH:mm:ss;total;payment"
        /// and one line "I;code;product;quantity;value" per item; the file name is the sale id.
        /// </summary>
        protected static venda VendaFromText(string id, string text)
        {
            venda ovenda = null;
            List<vendaitem> itens = new List<vendaitem>();
            // Both CRLF and LF line ends are accepted, and blank lines are dropped.
            foreach (string line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = line.Split(';');
                if (f[0] == "V")
                    ovenda = NewVenda(id, f[2] + " " + f[3], f[1], f[4], f[5]);
                else if (f[0] == "I")
                    itens.Add(NewItem((itens.Count + 1).ToString(), f[1], f[2], f[3], f[4]));
            }
            if (ovenda == null)
                throw new FormatException("Arquivo de venda sem linha V");
            ovenda.itens = itens.ToArray();
            return ovenda;
        }

        /// <summary>
        /// Fills the fields shared by every source. The id serves as both the PDV id and the coupon
        /// number, the gross and net totals are equal, and discount and redemption are zero.
        /// </summary>
        protected static venda NewVenda(string id, string datahora, string cartao, string total, string formapagamento)
        {
            venda ovenda = new venda();
            ovenda.id_vendapdv = id;
            ovenda.cupomfiscal = id;
            ovenda.datahora = datahora;
            ovenda.cartao = cartao;
            ovenda.codvendedor = "1";
            ovenda.codatendente = "FULANO";
            ovenda.formapagamento = formapagamento;
            ovenda.valortotalbruto = total;
            ovenda.valortotalliquido = total;
            ovenda.valor_resgate = "0.00";
            ovenda.descontototalvalor = "0.00";
            return ovenda;
        }

        /// <summary>
        /// The item has no discount, so its gross and net values are the same.
        /// </summary>
        protected static vendaitem NewItem(string id, string codigo, string produto, string quantidade, string valor)
        {
            vendaitem item = new vendaitem();
            item.id_item = id;
            item.codigoproduto = codigo;
            item.produto = produto;
            item.quantidade = quantidade;
            item.descontovalor = "0.00";
            item.valorbruto = valor;
            item.valorliquido = valor;
            return item;
        }
    }
}
