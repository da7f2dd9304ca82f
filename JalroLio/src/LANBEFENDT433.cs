/*
 * Polls a fuel concentrator through a native library on a background thread, turns each raw record
 * into a sale enriched by three dictionary lookups, and stores it in the sale store. Start opens
 * the socket and launches Run; Stop ends the loop and then closes the socket, so Start must come
 * first. Each pass drains every pending record, then hands expired sales to SendWithoutLoyalty,
 * which gets a card from the loyalty service and posts a one-item sale. The running flag is the
 * only state the caller and the polling thread share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ETUtil;
using Newtonsoft.Json;
using SysaTo;
using SysaTo.LanriTecSOAPService2;

namespace JalroLio
{
    /// <summary>
    /// Pump controller: reads the fuelling sales of the concentrator through its native library,
    /// keeps them per nozzle in sales and sends the sales nobody took within sendexpiration seconds
    /// to the loyalty service as sales without loyalty.
    /// </summary>
    public class LANBEFENDT433
    {
        public string pathToDll { get; protected set; }
        public string cbcaddress { get; protected set; }
        public int cbport { get; protected set; }
        public int sendexpiration { get; protected set; }
        public NotifyIcon notifyIcon { get; protected set; }
        public LanriTec bunker { get; set; }
        public LANBEFENDT433Raw raw { get; protected set; }
        public LANBEFENDT433SaleOrganized sales { get; protected set; }
        public Thread thread { get; protected set; }
        public bool isRunning { get; protected set; }
        public int interval { get; set; }

        public Dictionary<string, string> bicosdic { get; protected set; }
        /// <summary>
        /// With bicoNaPista these form the chain Run applies: nozzle to lane nozzle, lane nozzle to
        /// fuel type, fuel type to product name; the constructor leaves them empty.
        /// </summary>
        public Dictionary<string, string> tipoCombustivel { get; protected set; }
        public Dictionary<string, string> produtoCombustivel { get; protected set; }
        public Dictionary<string, string> bicoNaPista { get; protected set; }

        public LANBEFENDT433(string pathToDll, string cbcaddress, NotifyIcon notifyIcon, LanriTec bunker, int sendexpiration, int cbport)
        {
            this.pathToDll = pathToDll;
            this.cbcaddress = cbcaddress;
            this.notifyIcon = notifyIcon;
            this.bunker = bunker;
            this.sendexpiration = sendexpiration;
            this.cbport = cbport;
            // Pause between polling passes in milliseconds; a new value applies from the next
            // sleep.
            this.interval = 1000;
            bicosdic = new Dictionary<string, string>();
            tipoCombustivel = new Dictionary<string, string>();
            produtoCombustivel = new Dictionary<string, string>();
            bicoNaPista = new Dictionary<string, string>();
            // The store comes from Load rather than starting empty, so whatever it returns is open
            // to expiry on the first pass after Start.
            sales = LANBEFENDT433SaleOrganized.Load();
        }

        public void Start()
        {
            raw = new LANBEFENDT433Raw(pathToDll);
            // The return code is only logged; the thread starts whatever its value.
            int ret = raw.C_OpenSocket2(cbcaddress, cbport);
            EventLogHelper.LogEvent(702, EventLogEntryType.Information, $"C_OpenSocket2({cbcaddress}, {cbport}) = {ret}");
            // Set before the thread starts so Run does not see false and exit at once.
            isRunning = true;
            thread = new Thread(Run);
            thread.Start();
        }

        public void Stop(bool force = false)
        {
            isRunning = false;
            if (thread != null)
            {
                // Join waits for the current pass and its sleep, up to one interval plus the work;
                // force aborts the thread instead.
                if (force)
                    thread.Abort();
                else
                    thread.Join();
            }
            // After Join the loop has ended, so the socket is not closed under a running read.
            if (raw != null)
                raw.C_CloseSocket();
        }

        public void Run()
        {
            while (isRunning)
            {
                try
                {
                    // The library hands back a pointer to an ANSI string; null or empty means
                    // nothing is pending and ends the drain.
                    string record = Marshal.PtrToStringAnsi(raw.C_GetSalePAF());
                    while (!string.IsNullOrEmpty(record))
                    {
                        GetSalePAFResult sale = new GetSalePAFResult(record);
                        // Nozzle 3 is looked up as "03", and each result becomes the key of the
                        // next lookup.
                        sale.BicoNaPista = ObjectUtil.DicTransform(sale.bico.ToString("00"), bicoNaPista);
                        sale.TipoDeCombustivel = ObjectUtil.DicTransform(sale.BicoNaPista, tipoCombustivel);
                        sale.NomeDoProduto = ObjectUtil.DicTransform(sale.TipoDeCombustivel, produtoCombustivel);
                        // The total is unit price times volume, for example 5.5 × 20 gives 110;
                        // all three values go to the service as strings.
                        sale.precoTotalBunker = string.Concat(sale.PrecoUnitario * sale.VolumeTotal);
                        sale.precoUnitarioBunker = string.Concat(sale.PrecoUnitario);
                        sale.volumeBunker = string.Concat(sale.VolumeTotal);
                        sales.Push(sale, true);
                        EventLogHelper.LogEvent(4100, EventLogEntryType.Information, $"VENDA LIDA\n{JsonConvert.SerializeObject(sale)}");
                        // The cursor moves only after the sale is stored; an exception before this
                        // line leaves it unadvanced.
                        raw.C_NextSale();
                        record = Marshal.PtrToStringAnsi(raw.C_GetSalePAF());
                    }

                    // An exception in one send skips the rest of this batch for the pass.
                    foreach (GetSalePAFResult sale in sales.ExtractExpired(sendexpiration))
                        SendWithoutLoyalty(sale);
                }
                catch (Exception e)
                {
                    // Errors are logged and the loop carries on after the usual sleep.
                    EventLogHelper.LogEvent(4101, EventLogEntryType.Error, $"ERROR: {e.Message}\nSTACK TRACE:\n{e.StackTrace}");
                }
                Thread.Sleep(interval);
            }
        }

        /// <summary>
        /// Sends the sale on the card of the "no loyalty" account (CPF 00000000000), as the
        /// attendant's "s/fid" does.
        /// </summary>
        protected void SendWithoutLoyalty(GetSalePAFResult sale)
        {
            DadosBusca semfidelizacao = new DadosBusca();
            semfidelizacao.cpf = "00000000000";
            acao busca = bunker.BuscaConsumidor("fase1", semfidelizacao);

            venda ovenda = new venda();
            // A reply without a registration ends this send with an exception, which Run catches
            // and logs.
            ovenda.cartao = busca.acao_A_cadastro.cartao;
            ovenda.id_vendapdv = sale.idpdv;
            // Seconds are dropped: 14:37:52 is sent as 14:37:00.
            ovenda.datahora = sale.Tempo.ToString("yyyy-MM-dd HH:mm:00");
            ovenda.codvendedor = "1";
            ovenda.codatendente = "FULANO";
            ovenda.cupomfiscal = "";
            ovenda.formapagamento = "DINHEIRO";
            // Gross and net totals match because no discount or redemption is applied.
            ovenda.valortotalbruto = sale.precoTotalBunker;
            ovenda.valortotalliquido = sale.precoTotalBunker;
            ovenda.valor_resgate = "0.00";
            ovenda.descontototalvalor = "0.00";
            vendaitem item = new vendaitem();
            item.id_item = "1";
            item.codigoproduto = sale.TipoDeCombustivel;
            item.produto = sale.NomeDoProduto;
            item.quantidade = sale.volumeBunker;
            item.descontovalor = "0.00";
            // Item values carry the unit price while the quantity carries the volume.
            item.valorbruto = sale.precoUnitarioBunker;
            item.valorliquido = sale.precoUnitarioBunker;
            ovenda.itens = new vendaitem[] { item };

            acao result = bunker.InsereVenda("fase1", ovenda);
            // The service's error code is logged but not checked, so a rejected sale is not sent
            // again here.
            EventLogHelper.LogEvent(4202, EventLogEntryType.Information, $"VENDA EXPIRADA ENVIADA SEM FIDELIZAÇÃO ({result.coderro}) {result.msgerro}\n{JsonConvert.SerializeObject(ovenda)}");
        }
    }
}
