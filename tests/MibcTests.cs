/*
 * Drives the MIBC module end to end through the shared Env: concentrator records are fed in, then
 * checked on the per-nozzle stack of mibc.lanbefen.sales, in the file
 * LANBEFENDT433SaleOrganized.Load reads, or in the sales Env.Stub received. Attendant terminals
 * and the Android client reach the same stack over their own connections, so every test waits on
 * shared state rather than on a return value. The stack is shared by all tests, so each test pops
 * the sale it pushed to leave the nozzle empty for the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICCLib;
using JalroLio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The MIBC module as FormMain loads it from mibc.json: concentrator sales, attendant
    /// terminals and Android clients.
    /// </summary>
    public class MibcTests
    {
        /// <summary>
        /// Taken from the registry ICCModule.modules once Env.Init has built the form, so it is the
        /// same instance the running program uses.
        /// </summary>
        private readonly ICCModuleMIBC mibc;

        public MibcTests()
        {
            // Env.Form is read even though the local goes unused; the module is looked up only
            // after this.
            Env.Init();
            var form = Env.Form;
            mibc = (ICCModuleMIBC)ICCModule.modules["mibc"];
        }

        /// <summary>
        /// Polls until the top of nozzle bico's stack holds the sale with idpdv id, and fails the
        /// test if it never does. It returns the live object on the stack, so the tests can edit it
        /// (NomeDoProduto) and then check the edited value in what the terminal sends on.
        /// </summary>
        private GetSalePAFResult Pending(int bico, string id)
        {
            GetSalePAFResult sale = null;
            // sale is filled by TryPeekStack only on success; the && keeps sale.idpdv from being
            // read when the nozzle is empty.
            Assert.True(Env.WaitFor(() => mibc.lanbefen.sales.TryPeekStack(bico, out sale) && sale.idpdv == id));
            return sale;
        }

        [Fact]
        public void ConcentratorSaleIsMappedStackedAndSaved()
        {
            // Nozzle index 3 comes out as BicoNaPista "04": the nozzle number is the index plus
            // one, in two digits. The terminal tests use the same mapping, typing "01" for index 0
            // and "02" for index 1.
            Concentrator.Feed(Concentrator.Record(3, DateTime.Now, "C-1"));
            GetSalePAFResult sale = Pending(3, "C-1");
            Assert.Equal("04", sale.BicoNaPista);
            Assert.Equal("DIESEL S10", sale.NomeDoProduto);
            Assert.Equal(123.80, sale.ValorTotal, 2);

            // The saved copy must match the live one in raw and Tempo, so a restart would rebuild
            // the same pending sale.
            LANBEFENDT433SaleOrganized.Load().TryPeekStack(3, out GetSalePAFResult saved);
            Assert.Equal(sale.raw, saved.raw);
            Assert.Equal(sale.Tempo, saved.Tempo);
            // Pops the sale so nozzle 3 is empty for the other tests.
            Assert.True(mibc.lanbefen.sales.TryPop(3, out sale));
        }

        [Fact]
        public void ExpiredSaleIsSentWithoutLoyalty()
        {
            // A record stamped an hour ago is expected to be sent on by itself, with no one at a
            // terminal, and it reaches Env.Stub without a card holder's number and with zero
            // points.
            Concentrator.Feed(Concentrator.Record(2, DateTime.Now.AddHours(-1), "C-EXP"));
            Assert.True(Env.WaitFor(() => Env.Stub.sales.ContainsKey("C-EXP")));
            Assert.Equal("00000000000", Env.Stub.sales["C-EXP"].venda.cartao);
            Assert.Equal(0, Env.Stub.sales["C-EXP"].points);
        }

        [Fact]
        public void AttendantSendsASaleWithoutLoyalty()
        {
            Concentrator.Feed(Concentrator.Record(0, DateTime.Now, "T-SFID"));
            // The name is changed on the stacked object so the check on the sent item below proves
            // the sale is sent from the stack, with the name and its ampersand intact.
            Pending(0, "T-SFID").NomeDoProduto = "GASOLINA & ADITIVO";
            using (var terminal = new Terminal())
            {
                Assert.True(terminal.Sees("Bico: "));
                // "01" picks nozzle index 0, where T-SFID was fed.
                terminal.Type("01\n");
                Assert.True(terminal.Sees("Valor: R$ 123"));
                Assert.True(terminal.Sees("2-s/fid"));
                // Option 2 sends the sale with no customer, so no card and zero points.
                terminal.Type("2");
                Assert.True(terminal.Sees("* VENDA REGISTRADA *"));
                // Enter after the confirmation returns the terminal to the nozzle prompt, which
                // the last assertion waits for.
                terminal.Type("\n");
                Assert.Equal(0, Env.Stub.sales["T-SFID"].points);
                Assert.Equal("GASOLINA & ADITIVO", Env.Stub.sales["T-SFID"].venda.itens[0].produto);
                Assert.True(terminal.Sees("Bico: "));
            }
        }

        [Fact]
        public void AttendantSendsASaleWithLoyaltyByCpf()
        {
            // Registers the CPF with card 9001 at Env.Stub, so the lookup below finds a name and
            // the sale is sent under that card.
            Env.Register("86288366757", "9001", "Carlos");
            Concentrator.Feed(Concentrator.Record(1, DateTime.Now, "T-CFID"));
            Pending(1, "T-CFID");
            using (var terminal = new Terminal())
            {
                Assert.True(terminal.Sees("Bico: "));
                terminal.Type("02\n");
                Assert.True(terminal.Sees("2-s/fid"));
                // Option 1 asks for a customer; option 2 on the next menu looks the customer up by
                // CPF.
                terminal.Type("1");
                Assert.True(terminal.Sees("2-CPF"));
                terminal.Type("2");
                Assert.True(terminal.Sees("CPF:"));
                terminal.Type("86288366757\n");
                Assert.True(terminal.Sees("CLI: CARLOS"));
                Assert.True(terminal.Sees("PONTOS: 123"));
                terminal.Type("\n");
                // The sent sale carries the card registered for the CPF, not the CPF itself.
                Assert.Equal("9001", Env.Stub.sales["T-CFID"].venda.cartao);
            }
        }

        [Fact]
        public void CancelPutsTheSaleBackAndWrongNozzlesAreRefused()
        {
            Concentrator.Feed(Concentrator.Record(0, DateTime.Now, "T-CANCEL"));
            Pending(0, "T-CANCEL");
            using (var terminal = new Terminal())
            {
                Assert.True(terminal.Sees("Bico: "));
                // Non-numeric input is refused and the prompt comes back. "03" (index 2) is a
                // valid nozzle with nothing stacked, which needs Enter to dismiss.
                terminal.Type("abc\n");
                Assert.True(terminal.Sees("Bico inválido!"));
                Assert.True(terminal.Sees("Bico: "));
                terminal.Type("03\n");
                Assert.True(terminal.Sees("Bico sem venda!"));
                terminal.Type("\n");
                Assert.True(terminal.Sees("Bico: "));
                terminal.Type("01\n");
                Assert.True(terminal.Sees("2-s/fid"));
                // Escape at the loyalty menu cancels the sale; it must go back on the stack and
                // must never reach Env.Stub, as the checks after the using block show.
                terminal.Type("\x1b");
                Assert.True(terminal.Sees("voltando"));
            }
            Pending(0, "T-CANCEL");
            Assert.False(Env.Stub.sales.ContainsKey("T-CANCEL"));
            // Pops the returned sale to leave nozzle 0 empty.
            Assert.True(mibc.lanbefen.sales.TryPop(0, out GetSalePAFResult sale));
        }

        [Fact]
        public void TerminalThatLeavesHasItsQueueStopped()
        {
            var terminal = new Terminal();
            Assert.True(terminal.Sees("Bico: "));
            // Each connected terminal fills a slot in terminaliccqueues; once the terminal
            // disconnects its slot must go back to null, which happens asynchronously, hence the
            // wait.
            Assert.True(mibc.server.terminaliccqueues.Any(q => q != null));
            terminal.Dispose();
            Assert.True(Env.WaitFor(() => mibc.server.terminaliccqueues.All(q => q == null)));
        }

        [Fact]
        public void AndroidClientTakesAndReturnsANozzlesSales()
        {
            Concentrator.Feed(Concentrator.Record(1, DateTime.Now, "A-1"));
            Pending(1, "A-1").NomeDoProduto = "ÁLCOOL";
            // Connects to the module's Android port; each Receive is one JSON message and each
            // Answer is the client's reply.
            using (var android = new AndroidClient(4545))
            {
                Assert.Equal("input-bico", (string)android.Receive()["type"]);
                // "03" has no sale, so the server asks for a nozzle again.
                android.Answer(new { data = "03" });
                Assert.Equal("input-bico", (string)android.Receive()["type"]);
                android.Answer(new { data = "02" });

                JObject received = android.Receive();
                Assert.Equal("received-venda", (string)received["type"]);
                Assert.Equal("usuario.teste", (string)received["bunker"]["login"]);
                // parameters holds the nozzle's sales as a JSON string, so it is deserialized a
                // second time.
                var sales = JsonConvert.DeserializeObject<List<GetSalePAFResult>>((string)received["parameters"]);
                Assert.Equal("A-1", sales.Single().idpdv);
                Assert.Equal("ÁLCOOL", sales.Single().NomeDoProduto);
                // While the client holds the sales, the nozzle's stack is empty.
                Assert.False(mibc.lanbefen.sales.TryPeekStack(1, out GetSalePAFResult none));
                android.Answer(new { data = "ok" });

                Assert.Equal("input-bico", (string)android.Receive()["type"]);
                // "voltar" hands the sales back as raws. The returned sale carries the record's
                // own product name rather than the edited ÁLCOOL the client received, so it is
                // rebuilt from the raws sent back and not from the object.
                android.Answer(new { data = "voltar", raws = JsonConvert.SerializeObject(sales) });
                Assert.Equal("GASOLINA COMUM", Pending(1, "A-1").NomeDoProduto);
            }
            Assert.True(mibc.lanbefen.sales.TryPop(1, out GetSalePAFResult sale));
        }
    }
}
