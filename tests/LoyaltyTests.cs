/*
 * Drives the loyalty client returned by Env.Bunker through consumer lookup and registration, sales
 * with and without a card, reversal, and a client that gets no answer. The expected codes and
 * balances follow the rules of the in-memory FidelidadeServer.
 */
using System.Linq;
using SysaTo.LanriTecSOAPService2;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SysaTo.LanriTec against the loyalty stand-in.
    /// </summary>
    public class LoyaltyTests
    {
        public LoyaltyTests() { Env.Init(); }

        [Fact]
        public void UnknownConsumerIsRegisteredAndThenFoundWithItsTicket()
        {
            var bunker = Env.Bunker();
            acao unknown = bunker.BuscaConsumidor("fase1", new DadosBusca { cpf = "39053344705" });
            // An unknown CPF comes back with an empty card and no ticket, which is the record
            // BuscaConsumidor builds when no consumer matches.
            Assert.Equal("", unknown.acao_A_cadastro.cartao);
            Assert.Null(unknown.acao_B_Ticket_de_Ofertas);

            bunker.AtualizaCadastro("fase1", new acao_cadastro { cpf = "39053344705", cartao = "7001", nome = "Maria" });

            // This search is by card alone: FindByCard matches the 7001 stored by
            // AtualizaCadastro, and the ticket URL carries that consumer's CPF.
            acao found = bunker.BuscaConsumidor("fase1", new DadosBusca { cartao = "7001" });
            Assert.Equal("39053344705", found.acao_A_cadastro.cpf);
            Assert.Contains("cpf=39053344705", found.acao_B_Ticket_de_Ofertas.url_ticketdeofertas);
        }

        [Fact]
        public void SalesEarnPointsOnlyOnAKnownCardAndAreReversed()
        {
            var bunker = Env.Bunker();
            Env.Register("11144477735", "7002", "Joao");
            var sale = new venda { id_vendapdv = "L-1", cartao = "7002", valortotalliquido = "25.90" };

            acao withcard = bunker.InsereVenda("fase1", sale);
            Assert.Equal("19", withcard.coderro);
            // The net total 25.90 is floored to 25 points. Sending the same id_vendapdv again
            // returns code 3 instead of 19.
            Assert.Equal("25", withcard.acao_H_saldo.saldototal);
            Assert.NotEqual("19", bunker.InsereVenda("fase1", sale).coderro);

            acao avulsa = bunker.InsereVenda("fase1", new venda { id_vendapdv = "L-2", cartao = "", valortotalliquido = "10.00" });
            Assert.Equal("VENDA AVULSA OK", avulsa.msgerro);

            acao estorno = bunker.EstornarVenda("fase1", "L-1");
            Assert.Equal("0", estorno.coderro);
            // Reversing L-1 subtracts its 25 points and leaves 0. A second reversal finds the sale
            // already reversed and returns 4.
            Assert.Equal("0", estorno.acao_H_saldo.saldototal);
            Assert.Equal("4", bunker.EstornarVenda("fase1", "L-1").coderro);
        }

        [Fact]
        public void BuscaConsumidorIsNullWhenTheServiceCannotBeReached()
        {
            Assert.Null(Env.Bunker(8099).BuscaConsumidor("fase1", new DadosBusca { cpf = "11144477735" }));
        }
    }
}
