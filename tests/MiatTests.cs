/*
 * Drives the folder jobs end to end. Each test drops a file under Linker, waits for it to reach
 * processados or erros, and checks what the in-memory loyalty server recorded in Env.Stub. One
 * test works on ICCQueue directly, and one reads the sale wizard panel on the UI thread.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICCClient;
using ICCLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MIAT folder jobs: a file dropped in a watched folder goes through the queue, FormMain and
    /// the sale wizard to the loyalty service, then the instance's post or error action runs.
    /// </summary>
    public class MiatTests
    {
        public MiatTests() { Env.Init(); }

        /// <summary>
        /// Writes the content under a .tmp name and then renames it, so the final name never
        /// appears in the folder before its content is complete.
        /// </summary>
        private static string Drop(string folder, string name, string content)
        {
            File.WriteAllText(Path.Combine("Linker", folder, name + ".tmp"), content);
            File.Move(Path.Combine("Linker", folder, name + ".tmp"), Path.Combine("Linker", folder, name));
            return name;
        }

        /// <summary>
        /// Succeeds when any file in the folder ends with an underscore followed by the original
        /// name; whatever precedes the underscore is not checked.
        /// </summary>
        private static bool Moved(string folder, string name)
        {
            return Env.WaitFor(() => Directory.GetFiles(Path.Combine("Linker", folder)).Any(f => f.EndsWith("_" + name)));
        }

        [Fact]
        public void TextSaleIsSentMovedAndReversed()
        {
            var form = Env.Form;
            Env.Register("52998224725", "8001", "Ana");
            // The V line carries card 8001 and net total 42.50, which InsereVenda floors to 42
            // points. The sale is expected under T-100, the file name without its extension.
            Drop("txt", "T-100.txt", "V;8001;2026-12-14;10:00:00;42.50;DINHEIRO\nI;1;GASOLINA;5.000;8.50\n");
            Assert.True(Moved("processados", "T-100.txt"));
            Assert.Equal(42, Env.Stub.sales["T-100"].points);

            // The reversal file names sale T-100, so EstornaVenda subtracts its 42 points and card
            // 8001 ends at 0.
            Drop("estorno", "T-100.txt", "estorno T-100");
            Assert.True(Env.WaitFor(() => Env.Stub.sales["T-100"].reversed));
            Assert.Equal(0, Env.Stub.points["8001"]);
        }

        [Fact]
        public void XmlSaleIsSentWithItsCard()
        {
            var form = Env.Form;
            Env.Register("39053344705", "8002", "Bruno");
            Drop("xml", "X-200.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><venda><id_venda>X-200</id_venda><cupom>200</cupom>" +
                "<data>2026-12-14</data><hora>11:00:00</hora><cartao>8002</cartao><valortotal>30.00</valortotal><formapagamento>CARTAO</formapagamento>" +
                "<items><item><id_item>1</id_item><codigoproduto>7</codigoproduto><produto>OLEO</produto><quantidade>1</quantidade><valor>30.00</valor></item></items></venda>");
            Assert.True(Moved("processados", "X-200.xml"));
            Assert.Equal(30, Env.Stub.sales["X-200"].points);
            Assert.Equal("OLEO", Env.Stub.sales["X-200"].venda.itens[0].produto);
        }

        [Fact]
        public void NFeIsSentOnTheBuyersCpf()
        {
            var form = Env.Form;
            // The CPF is also registered as the card, because InsereVenda scores a sale only
            // through FindByCard on venda.cartao.
            Env.Register("98765432100", "98765432100", "Clara");
            Drop("nfe", "N-300.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe Id=\"NFe1\">" +
                "<ide><nNF>300</nNF><dhEmi>2026-12-14T12:00:00-03:00</dhEmi></ide><dest><CPF>98765432100</CPF></dest>" +
                "<det nItem=\"1\"><prod><cProd>9</cProd><xProd>CAFE</xProd><qCom>2.0000</qCom><vUnCom>6.00</vUnCom><vProd>12.00</vProd></prod></det>" +
                "<total><ICMSTot><vNF>12.00</vNF></ICMSTot></total></infNFe></NFe></nfeProc>");
            Assert.True(Moved("processados", "N-300.xml"));
            // The sale is keyed by nNF (300), and vNF 12.00 gives 12 points. dhEmi is expected as
            // a date and time without its offset.
            Assert.Equal(12, Env.Stub.sales["300"].points);
            Assert.Equal("2026-12-14 12:00:00", Env.Stub.sales["300"].venda.datahora);
        }

        [Fact]
        public void PendingItemOfTheQueueStoreIsSentAtStart()
        {
            var form = Env.Form;
            // This test drops no file, so Q-1 can only come from an item already held in the
            // queue's store.
            Assert.True(Env.WaitFor(() => Env.Stub.sales.ContainsKey("Q-1")));
        }

        [Fact]
        public void QueueSuspendsProducersAtItsLengthAndResumes()
        {
            // By the assertions, 2 is the length at which producers block. The third EnqueueStr
            // waits on its own thread, and one TryDequeue lets it in, bringing Size back to 2.
            var queue = new ICCQueue("suspend", null, 2, 1);
            queue.EnqueueStr("txt/estornodevenda", null, "S-1", "1", null);
            queue.EnqueueStr("txt/estornodevenda", null, "S-2", "2", null);
            var producer = new System.Threading.Thread(() => queue.EnqueueStr("txt/estornodevenda", null, "S-3", "3", null));
            producer.Start();
            System.Threading.Thread.Sleep(1500);
            Assert.True(queue.isSuspended);
            Assert.Equal(2, queue.Size());

            Assert.True(queue.TryDequeue(out ICCQueueItem item));
            Assert.True(Env.WaitFor(() => queue.Size() == 2));
            Assert.False(queue.isSuspended);
            Assert.True(producer.Join(5000));
        }

        [Fact]
        public void OpenVendaTabShowsTheServicesAnswer()
        {
            var form = Env.Form;
            var panel = Env.Field<ICCSaleWizardPanel>(form, "iccSaleWizardPanel1");
            // Showing the form and selecting the tab happen on the UI thread before the panel's
            // handle is checked.
            Env.OnUI(() => { form.DoShow(); Env.Field<TabControl>(form, "tabControl1").SelectedIndex = 2; });
            try
            {
                Assert.True(panel.IsHandleCreated);
                // The empty card field makes this a sale without loyalty, so the panel is expected
                // to show code 0 and VENDA AVULSA OK after the job's label.
                Drop("txt", "W-400.txt", "V;;2026-12-14;10:00:00;9.90;DINHEIRO\nI;1;AGUA;1;9.90\n");
                Assert.True(Env.WaitFor(() =>
                {
                    string text = null;
                    Env.OnUI(() => text = Env.Field<Label>(panel, "labelItem").Text + "|" + Env.Field<TextBox>(panel, "textBoxResult").Text);
                    return text.StartsWith("[txt/arquivodevenda] W-400|(0) VENDA AVULSA OK");
                }));
                Assert.True(Moved("processados", "W-400.txt"));
            }
            finally
            {
                // Hidden in finally so the form does not stay shown when an assertion fails.
                Env.OnUI(form.Hide);
            }
        }

        [Fact]
        public void FileTheServiceRefusesRunsTheErrorAction()
        {
            var form = Env.Form;
            // No sale NAO-EXISTE was ever stored, so EstornaVenda answers code 4 and the file is
            // expected in erros.
            Drop("estorno", "NAO-EXISTE.txt", "estorno NAO-EXISTE");
            Assert.True(Moved("erros", "NAO-EXISTE.txt"));
        }
    }
}
