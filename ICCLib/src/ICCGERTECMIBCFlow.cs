/*
 * Runs an operator loop on a terminal: it asks for a nozzle ("Bico") number, maps it through the
 * controller's nozzle dictionary, takes the pending sale for that nozzle and enqueues it as an XML
 * sale document. isOnICCFlow is a busy flag shared with outside callers. Run sets it once the
 * entry parses, skips prompting while it is set, and clears it only on its own failure paths.
 * After a successful enqueue the flag stays set, so the next prompt appears only after some other
 * caller resets it.
 */
using System;
using System.CodeDom;
using System.Text;
using System.Threading;
using System.Security;

using System.Xml;
using System.Xml.XPath;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Diagnostics;
using JalroLio;
using ValroDor;
using ICCClientAndroidConnector;
using ICCLibExtra;


namespace ICCLib
{
    public partial class ICCGERTECMIBCFlow :GERTECMT720Flow , ICCFlowUIDevice
    {
        /// <summary>
        /// Static, so the last sale popped by any instance is shared by all of them. Run overwrites
        /// it through TryPop's out argument.
        /// </summary>
        static public GetSalePAFResult sale;
        public bool isOnICCFlow { get; set; }
        public ICCQueue queue { get; set; }
        /// <summary>
        /// Untyped slots. The constructor puts the terminal in the first and the controller in the
        /// second, and leaves the other three null.
        /// </summary>
        public object attached_1 { get; set; }
        public object attached_2 { get; set; }
        public object attached_3 { get; set; }
        public object attached_4 { get; set; }
        public object attached_5 { get; set; }

        /// <summary>
        /// Starts with the busy flag cleared, so the first pass of Run prompts at once.
        /// </summary>
        public ICCGERTECMIBCFlow(GERTECMT720 terminal, LANBEFENDT433 lanbefen, ICCQueue queue) : base(terminal, lanbefen)
        {
            this.queue = queue;
            isOnICCFlow = false;
            attached_1 = terminal;
            attached_2 = lanbefen;
        }

        public override void Run()
        {
            bool blResult = false;

            string strBico = "";
            string strBicoDic = "";
            string strBicoFormat = "";
            int nBico = -1;
            
            
            // isRunning is not changed in this method and is checked once per pass, so a pass that
            // is blocked waiting for input finishes before the loop can end.
            while (isRunning)
            {
                // While a sale is being handled, poll every two seconds instead of prompting.
                if (isOnICCFlow == true)
                {
                    Thread.Sleep(2000);
                    continue;
                }
                strBicoDic = "";

                terminal.mt_seteditstring("",0,0);
                strBico=terminal.ReadInput("Bico: ","");
                // Input that is not an Int32 (empty, letters, or out of range) shows an error for
                // two seconds and prompts again. The busy flag has not been set yet.
                blResult = Int32.TryParse(strBico, out nBico);
                if (!blResult) {
                    this.terminal.DisplayText("Bico inválido!", "");
                    Thread.Sleep(2000);
                    continue;
                }
                // Set before the lookup, so each failure path below has to clear it again.
                isOnICCFlow = true;
                // Pads to at least two digits to form the dictionary key: 7 becomes "07", 12 stays
                // "12", 123 stays "123", and -5 becomes "-05".
                strBicoFormat = nBico.ToString("00");
                strBicoDic = ETUtil.ObjectUtil.DicTransform(strBicoFormat, lanbefen.bicosdic);
                
                // Whatever DicTransform returns must parse as an integer, and that integer becomes
                // the sale key. Otherwise the entry is rejected.
                blResult= Int32.TryParse(strBicoDic, out nBico);
                if (!blResult)
                {
                    this.terminal.DisplayText("Bico inválido!", "");
                    Thread.Sleep(2000);
                    isOnICCFlow = false;
                    continue;
                }

                // Event 8000 logs the raw and padded entry, and event 8006 logs the entry with its
                // mapped nozzle.
                ETUtil.EventLogHelper.LogEvent(8000, EventLogEntryType.Information, $"BICO {strBico} [{strBicoFormat}]");
                ETUtil.EventLogHelper.LogEvent(8006, EventLogEntryType.Information, $"BICO MAPEADO {strBico} [{nBico}]");

                // Takes the mapped nozzle's sale out of the controller's sale store. If there is
                // none, the operator must confirm with Enter before the flag is cleared and the
                // prompt returns.
                if (!lanbefen.sales.TryPop(nBico, out sale, true))
                {
                    terminal.ReadInput("Bico sem venda!", "Pressione enter");
                    isOnICCFlow = false;
                    
                    continue;
                }
                terminal.mt_seteditstring("",0,0);               

                ETUtil.EventLogHelper.LogEvent(8500, EventLogEntryType.Information, $"{sale.ValorTotal}\n{JsonConvert.SerializeObject(sale)}");

                // Fills the sale template by plain text replacement. The id, product name and fuel
                // type go through SecurityElement.Escape so characters such as & and < stay valid
                // XML. The date, the time and the three amounts are inserted as they are. Seconds
                // are always written as 00. Card, seller, payment method, item id and product
                // group get fixed values.
                string xmlstring = saletemplate
                    .Replace("${venda.id}", SecurityElement.Escape(sale.idpdv))
                    .Replace("${venda.data}", sale.Tempo.ToString("yyyy-MM-dd"))
                    .Replace("${venda.hora}", sale.Tempo.ToString("HH:mm:00"))
                    .Replace("${venda.cartao}", "12345678900")
                    .Replace("${venda.vendedor}", "OPERADOR")
                    .Replace("${venda.formapagamento}", "DINHEIRO")
                    .Replace("${venda.item[1].id}", "1")
                    .Replace("${venda.item[1].produto}", SecurityElement.Escape(sale.NomeDoProduto))
                    .Replace("${venda.item[1].codigoproduto}", SecurityElement.Escape(sale.TipoDeCombustivel))
                    .Replace("${venda.item[1].grupoproduto}", "COMBUSTIVEL")
                    .Replace("${venda.valortotal}", sale.precoTotalBunker)
                    .Replace("${venda.item[1].quantidade}", sale.volumeBunker)
                    .Replace("${venda.item[1].valor}", sale.precoUnitarioBunker);
                XmlDocument responseDoc = new XmlDocument();
                ETUtil.TxtLog.Debug($"valorTotal{sale.ValorTotal}");
                // The document is parsed before the wait message is shown, so a template that does
                // not fill to well-formed XML raises here.
                responseDoc.LoadXml(xmlstring);

                terminal.DisplayText("Aguarde...", "");
                Thread.Sleep(1000);
                
                // Only the XML document and this flow are passed. The flag stays set, so Run idles
                // until another caller clears it.
                queue.Enqueue(null, responseDoc, this, null, null, false);
            }
        }

        /// <summary>
        /// Ignores the queue item and only marks the flow busy, which stops Run from prompting.
        /// </summary>
        public void callFlow(ICCQueueItem queueitem) {
            isOnICCFlow = true;
        }

        /// <summary>
        /// Blocks the caller, checking once a second, until isOnICCFlow is false. It always returns
        /// 0.
        /// </summary>
        public int joinFlow() {
            while (isOnICCFlow) {
                Thread.Sleep(1000);
            }
            return 0;
        }

    }
}
