/*
 * Exercises FormMain's settings and its config-driven modes by editing the JSON files under
 * Env.Bin/Config and checking what the program does with them. Every file a test changes is read
 * first and written back afterwards, in a finally block or in Dispose. Reload1SettingsTests
 * changes the txt instance through its panel, then checks the saved file, the Restaurar button,
 * the reloaded MIBC server and the reloaded monitor's error action. Reload2ModesTests starts a
 * separate FormMain on its own STA thread for each config.json mode, with every module disabled.
 * It checks tabs, the exit button and the Gerar Ticket lookup, and asks the X server directly
 * whether a control can be seen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ICCClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The MIAT settings tab: "Aplicar" saves the panels to miat.json and reloads every module,
    /// so it runs after the tests that use the modules as loaded at start.
    /// </summary>
    public class Reload1SettingsTests
    {
        public Reload1SettingsTests() { Env.Init(); }

        [Fact]
        public void AplicarSavesTheEditedInstanceAndTheReloadedMonitorsKeepTheirErrorAction()
        {
            var form = Env.Form;
            string path = Path.Combine(Env.Bin, "Config", "Modules", "miat.json");
            // Kept so the finally block can restore the file for later test runs.
            string original = File.ReadAllText(path);
            // The new monitoring directory is created before the reload so the reloaded monitor
            // can watch it.
            Directory.CreateDirectory(Path.Combine("Linker", "txt2"));
            // Panel 2 edits the txt instance, as the saved JSON below shows.
            var panel = Env.Field<ICCMIATSettingsPanel>(form, "iccmiatSettingsPanel2");
            try
            {
                // The controls are edited and the click handler is called on the UI thread, since
                // they belong to it.
                Env.OnUI(() =>
                {
                    Assert.Equal("Linker/txt", Env.Field<TextBox>(panel, "textBoxDiretorioDeMonitoracao").Text);
                    Env.Field<TextBox>(panel, "textBoxDiretorioDeMonitoracao").Text = "Linker/txt2";
                    Env.Field<NumericUpDown>(panel, "numericUpDownPeriod").Value = 1000;
                    Env.Field<CheckBox>(panel, "checkBoxNotificationNewFileFound").Checked = false;
                    Env.Call(form, "buttonAplicarERecarregar_Click", null, EventArgs.Empty);
                });
                JObject txt = (JObject)JObject.Parse(File.ReadAllText(path))["instances"]["txt"];
                Assert.Equal("Linker/txt2", (string)txt["parameters"]["search"]["dir"]);
                Assert.Equal(1000, (int)txt["parameters"]["period"]);
                Assert.False((bool)txt["parameters"]["notifications"]["events"]["file-found"]["balloon"]);
                // Values the panel does not show (wildcard, onerror todir) must be kept in the
                // saved instance, not dropped.
                Assert.Equal("*.txt", (string)txt["parameters"]["search"]["wildcard"]);
                Assert.Equal("Linker/erros", (string)txt["parameters"]["onerror"]["action"]["todir"]);

                Env.OnUI(() =>
                {
                    Env.Field<TextBox>(panel, "textBoxDiretorioDeMonitoracao").Text = "outro";
                    // Restaurar loads the values back from the saved file, so the unsaved "outro"
                    // gives way to "Linker/txt2".
                    Env.Call(panel, "buttonRestaurar_Click", null, EventArgs.Empty);
                    Assert.Equal("Linker/txt2", Env.Field<TextBox>(panel, "textBoxDiretorioDeMonitoracao").Text);
                });

                // Looked up again after the reload, because the registry now holds the reloaded
                // module.
                var mibc = (ICCLib.ICCModuleMIBC)ICCLib.ICCModule.modules["mibc"];
                using (var android = new AndroidClient(4545))
                {
                    Assert.Equal("input-bico", (string)android.Receive()["type"]);
                    // Exactly one terminal is registered after the reload, the client just
                    // connected.
                    Assert.Single(mibc.icaserver.terminals);
                }

                // A file written to the new directory must end up in Linker/erros with a prefix
                // before _SEM-V.txt. This shows the reloaded monitor watches txt2 and still
                // applies the onerror move it kept.
                File.WriteAllText(Path.Combine("Linker", "txt2", "SEM-V.txt"), "I;1;GASOLINA;1;1.00\n");
                Assert.True(Env.WaitFor(() => Directory.GetFiles(Path.Combine("Linker", "erros")).Any(f => f.EndsWith("_SEM-V.txt"))));
            }
            finally
            {
                // Restored even if an assertion failed, so the rest of the suite sees the original
                // settings.
                File.WriteAllText(path, original);
            }
        }
    }

    /// <summary>
    /// The modes of config.json, each in a FormMain of its own (modules off), the Gerar Ticket
    /// screen of the ticket modes, and the window as the X server shows it.
    /// </summary>
    public class Reload2ModesTests : IDisposable
    {
        /// <summary>
        /// Directory of config.json and config_icclib.json, which the constructor and Dispose save
        /// and restore around every test.
        /// </summary>
        private readonly string config = Path.Combine(Env.Bin, "Config");
        private readonly string general, icclib;

        public Reload2ModesTests()
        {
            Env.Init();
            general = File.ReadAllText(Path.Combine(config, "config.json"));
            icclib = File.ReadAllText(Path.Combine(config, "config_icclib.json"));
            // Sets enabled to false on every module, so each FormMain these tests start loads none
            // of them.
            JObject nomodules = JObject.Parse(icclib);
            foreach (JProperty module in ((JObject)nomodules["modules"]).Properties())
                module.Value["enabled"] = false;
            File.WriteAllText(Path.Combine(config, "config_icclib.json"), nomodules.ToString());
        }

        public void Dispose()
        {
            File.WriteAllText(Path.Combine(config, "config.json"), general);
            File.WriteAllText(Path.Combine(config, "config_icclib.json"), icclib);
        }

        /// <summary>
        /// Runs a new FormMain in its own message loop on a background STA thread, which WinForms
        /// needs and which does not keep the process alive. It returns once the form exists and its
        /// queue is set.
        /// </summary>
        private static FormMain Start()
        {
            FormMain form = null;
            Thread ui = new Thread(() =>
            {
                form = new FormMain();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(Env.WaitFor(() => form != null && form.queue != null));
            Thread.Sleep(500);
            return form;
        }

        /// <summary>
        /// Whether the button itself was hidden (Mono's own flag), whatever its hidden window.
        /// </summary>
        private static bool Hidden(FormMain form, string button)
        {
            Button control = Env.Field<Button>(form, button);
            // Reads the private is_visible field of Control through reflection.
            return !(bool)typeof(Control).GetField("is_visible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control);
        }

        private static string[] Tabs(FormMain form)
        {
            string[] tabs = null;
            // The tab pages are read through Invoke on the form's own UI thread.
            form.Invoke(new Action(() => tabs = Env.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray()));
            return tabs;
        }

        [Fact]
        public void EachModeKeepsItsTabsAndGerarTicketFindsTheTicket()
        {
            Env.Register("44455566619", "9301", "Fabio");
            // botaoSair "False" in normal mode hides the exit button.
            File.WriteAllText(Path.Combine(config, "config.json"), "{ \"mode\": \"normal\", \"botaoSair\": \"False\" }");
            FormMain normal = Start();
            Assert.Equal(new[] { "MIAT", "MIBC", "Venda", "Ticket/Saldo", "Sobre", "Configurações" }, Tabs(normal));
            Assert.True(Hidden(normal, "buttonSair"));
            normal.Invoke(new Action(normal.Close));

            File.WriteAllText(Path.Combine(config, "config.json"), "{ \"mode\": \"outro\" }");
            FormMain other = Start();
            // A mode with no botaoSair key gets seven tabs and a visible exit button.
            Assert.Equal(7, Tabs(other).Length);
            Assert.False(Hidden(other, "buttonSair"));
            other.Invoke(new Action(other.Close));

            File.WriteAllText(Path.Combine(config, "config.json"), "{ \"mode\": \"gerarticketoferta\", \"botaoSair\": \"True\" }");
            FormMain ticket = Start();
            Assert.Equal(new[] { "Gerar Ticket" }, Tabs(ticket));
            // The ticket mode shrinks the window to 668 by 160 with the single Gerar Ticket tab.
            Assert.Equal(new System.Drawing.Size(668, 160), ticket.Size);
            ticket.Invoke(new Action(ticket.DoShow));
            Assert.True(Env.WaitFor(() => Shown(Env.Field<TextBox>(ticket, "textBoxBuscarTicketCpf")), 5000));
            ticket.Invoke(new Action(() =>
            {
                Env.Field<TextBox>(ticket, "textBoxBuscarTicketCpf").Text = "44455566619";
                Env.Call(ticket, "ButtonGerarTicketCpf_Click", null, EventArgs.Empty);
            }));
            Assert.True(Env.WaitFor(() => Env.Field<string>(ticket, "myUrl").EndsWith("/ticket?cpf=44455566619")));
            // An empty CPF leaves the last ticket address in place.
            ticket.Invoke(new Action(() => ticket.getTicketDeOfertaCPF("")));
            Assert.EndsWith("/ticket?cpf=44455566619", Env.Field<string>(ticket, "myUrl"));
            // A CPF this test did not register clears the address to "".
            ticket.Invoke(new Action(() => ticket.getTicketDeOfertaCPF("00000000191")));
            Assert.Equal("", Env.Field<string>(ticket, "myUrl"));
            ticket.Invoke(new Action(ticket.Close));
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")]
        private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destx, out int desty, out IntPtr child);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Whether the X server shows the control's own window at its centre, not another or none.
        /// </summary>
        private static bool Shown(Control control)
        {
            Point point = Point.Empty;
            control.Invoke(new Action(() => point = control.PointToScreen(new Point(control.Width / 2, control.Height / 2))));
            // IntPtr.Zero opens the display named by the DISPLAY environment variable. The loop
            // walks from the root window down through the child window under the point until no
            // child remains, which yields the deepest window there.
            IntPtr display = XOpenDisplay(IntPtr.Zero), root = XDefaultRootWindow(display), window = root, child;
            while (XTranslateCoordinates(display, root, window, point.X, point.Y, out int x, out int y, out child) && child != IntPtr.Zero)
                window = child;
            XCloseDisplay(display);
            Control shown = null;
            // Maps that window back to a control, which must be the control itself rather than a
            // covering window.
            control.Invoke(new Action(() => shown = Control.FromChildHandle(window)));
            return shown == control;
        }

        [Fact]
        public void WindowStartsHiddenAndOnceShownSwitchesToTheXmlInstance()
        {
            FormMain form = Start();
            var txt = Env.Field<TextBox>(Env.Field<ICCMIATSettingsPanel>(form, "iccmiatSettingsPanel2"), "textBoxDiretorioDeMonitoracao");
            var xml = Env.Field<TextBox>(Env.Field<ICCMIATSettingsPanel>(form, "iccmiatSettingsPanel1"), "textBoxDiretorioDeMonitoracao");
            // The form starts hidden, so the text box cannot be seen until DoShow.
            Assert.False(Shown(txt));
            form.Invoke(new Action(form.DoShow));
            Assert.True(Env.WaitFor(() => Shown(txt), 5000));
            // Selecting the XML config tab must bring panel 1 into view, showing the xml
            // instance's directory.
            form.Invoke(new Action(() => Env.Field<TabControl>(form, "tabControlConfigMIAT").SelectedTab = Env.Field<TabPage>(form, "tabPageMIATConfigXML")));
            Assert.True(Env.WaitFor(() => Shown(xml), 5000));
            Assert.Equal("Linker/xml", xml.Text);
            form.Invoke(new Action(form.Close));
        }
    }
}
