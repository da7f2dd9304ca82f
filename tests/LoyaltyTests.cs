using SysaTo;
using SysaTo.LanriTecSOAPService2;
using Xunit;

namespace Tests
{
    public class LoyaltyTests
    {
        [Fact]
        public void UnknownThenRegisteredConsumer()
        {
            var server = new FidelidadeStub.FidelidadeServer(8095);
            server.Start();
            var bunker = new LanriTec("http://127.0.0.1:8095/fidelidade", false, false, 1000000);
            bunker.Login("u", "p", "1", "9", "1234", "", "");
            acao a = bunker.BuscaConsumidor("fase1", new DadosBusca { cpf = "52998224725" });
            Assert.Equal("", a.acao_A_cadastro.cartao);
            server.Stop();
        }
    }
}
