/*
 * Drives the already-running main form from Env the way a user would. Calls that touch controls go
 * through Env.OnUI, and private fields are read by name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ETUtil;
using ICCClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FormMain's screens as a person uses them. Under Mono the WebBrowser control has no engine
    /// (its Url reads back empty, Print is not implemented): what is checked is the address
    /// FormMain hands it.
    /// </summary>
    public class ScreenTests
    {
        private readonly FormMain form;

        public ScreenTests()
        {
            Env.Init();
            form = Env.Form;
            Env.Register("77788899941", "9201", "Elisa");
        }

        /// <summary>
        /// Reads a private string field of the form on the UI thread.
        /// </summary>
        private string Field(string name)
        {
            string value = null;
            Env.OnUI(() => value = Env.Field<string>(form, name));
            return value;
        }

        [Fact]
        public void TicketSaldoShowsTheTicketOrTheTotemPage()
        {
            Env.OnUI(() => form.setTicketDeOfertaCPF("77788899941", true));
            // Index 3 is the Ticket/Saldo tab in the normal tab order (MIAT, MIBC, Venda,
            // Ticket/Saldo).
            Assert.Equal(3, Env.Field<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.EndsWith("/ticket?cpf=77788899941", Field("urlticketdeoferta"));
            Assert.True(Env.Field<bool>(form, "urlticketdeofertaloaded"));
            Assert.True(Env.Field<Panel>(form, "panel1").Visible);

            try
            {
                // ativatoten is static, so the finally block resets it for the other tests.
                ObjectUtil.ativatoten = true;
                Env.OnUI(() => form.setTicketDeOfertaCPF("77788899941", true));
                Assert.EndsWith("/totem?loja=1&c1=77788899941", Field("urlticketdeoferta"));
            }
            finally
            {
                ObjectUtil.ativatoten = false;
            }

            // An unregistered CPF switches to index 2, the Venda tab, and hides panel1.
            Env.OnUI(() => form.setTicketDeOfertaCPF("00000000191"));
            Assert.Equal(2, Env.Field<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.False(Env.Field<Panel>(form, "panel1").Visible);
        }

        [Fact]
        public void TrayClickAndMinimizarShowAndHideTheWindow()
        {
            Env.OnUI(() => form.Hide());
            Env.OnUI(() => Env.Call(form, "notifyIconIntegrador_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.True(Env.WaitFor(() => form.Visible));
            // Waits, then checks again, so the window must stay shown and not be hidden right
            // after appearing.
            System.Threading.Thread.Sleep(1500);
            Assert.True(form.Visible);
            // buttonFechar only hides the form; the same form stays in use for the other tests.
            Env.OnUI(() => Env.Field<Button>(form, "buttonFechar").PerformClick());
            Assert.False(form.Visible);
        }
    }
}
