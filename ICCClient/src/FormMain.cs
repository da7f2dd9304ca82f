/*
 * A borderless, top-most tray form that reads JSON configuration when it loads, then creates the
 * "main" ICCQueue and loads ICCModule instances. Before doing so it publishes its flow, the
 * wizard's bunker and itself through static fields. Queue items come back through callFlow and are
 * handed to the sale wizard on the UI thread. Ticket lookups follow two paths.
 * setTicketDeOfertaCPF uses the wizard's bunker and the "Ticket/Saldo" browser, which prints on
 * every completed load outside totem mode. getTicketDeOfertaCPF opens its own connection and uses
 * the "Gerar Ticket" browser, which prints once and then collapses the form. Both paths share
 * urlticketdeoferta, urlticketdeofertaloaded, myUrl and tab indexes, and those indexes depend on
 * which pages the configured mode removed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ETUtil;
using ICCLib;
using ICCLib.MIAT;
using SysaTo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ICCLibExtra;

namespace ICCClient
{
    /// <summary>
    /// The form passes itself as the device to both client flows and to ICCModule.sttdodevice, so
    /// those components reach the UI through its public methods.
    /// </summary>
    public class FormMain : Form, ICCFlowUIDevice, TicketDeOfertaDevice
    {
        public ICCLib.MIAT.LinkerMonitor linkerMonitor { get; protected set; }

        /// <summary>
        /// Holds the last URL given to setTicketDeOfertaUrl or getTicketDeOfertaUrl, without the
        /// "&amp;print=no" suffix. Null or empty means no ticket, and tabControl1_Selecting then
        /// refuses to open the ticket tab.
        /// </summary>
        protected string urlticketdeoferta = null;
        /// <summary>
        /// This flag is true once the current URL has been loaded into webBrowserTicketDeOferta.
        /// tabControl1_SelectedIndexChanged loads the page only while the flag is false.
        /// </summary>
        protected bool urlticketdeofertaloaded = false;
        /// <summary>
        /// This is the tab selected whenever a ticket URL turns out to be missing.
        /// </summary>
        protected int initialtab = 2;
        /// <summary>
        /// myUrl is non-empty only between a ticket load started in getTicketDeOfertaUrl and the
        /// print in printTicketDeOferta_Print that consumes it.
        /// </summary>
        protected string myUrl = "";
        /// <summary>
        /// The flow is created in the deferred load work and aborted last in Exit.
        /// </summary>
        public ICCFlow flow { get; protected set; }
        /// <summary>
        /// The queue is created by createAndLoadFromStore during load and then handed to the sale
        /// wizard.
        /// </summary>
        public ICCQueue queue { get; set; }
        public Object attached_1 { get; set; }
        public Object attached_2 { get; set; }
        public Object attached_3 { get; set; }
        public Object attached_4 { get; set; }
        public Object attached_5 { get; set; }
        /// <summary>
        /// The list returned by ICCModule.LoadModules; it is filled during the deferred load.
        /// </summary>
        public List<ICCModule> modules { get; protected set; }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIconIntegrador;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Button buttonFechar;
        /// <summary>
        /// The wizard is created here instead of in InitializeComponent, and the constructor adds
        /// it to the "Venda" page.
        /// </summary>
        private ICCSaleWizardPanel iccSaleWizardPanel1 = new ICCSaleWizardPanel();
        private TabControl tabControl1;
        private TabPage tabPageConfiguracoesMIAT;
        private TabPage tabPageVenda;
        private FolderBrowserDialog folderBrowserDialogMonitoringDir;
        private Button buttonSair;
        private ICCMIATSettingsPanel iccmiatSettingsPanel1;
        private TabPage tabPageConfiguracoesMIBC;
        private TabControl tabControlConfigMIAT;
        private TabPage tabPageMIATConfigTXT;
        private TabPage tabPageMIATConfigXML;
        private ICCMIATSettingsPanel iccmiatSettingsPanel2;
        private Button buttonAplicarERecarregar;
        private TabPage tabPageMIATConfigTXTClientes;
        private ICCMIATSettingsPanel iccmiatSettingsPanel3;
        private TabPage tabPageMIATXMLNFE;
        private ICCMIATSettingsPanel iccmiatSettingsPanel4;
        private TabPage tabPageTicketDeOferta;
        private Panel panel1;
        private WebBrowser webBrowserTicketDeOferta;
        private Button buttonPrintTicketDeOferta;
        private TabPage tabPageAbout;
        private TabPage tabPageConfig;
        private TabPage tabPageGerarTicket;
        private GroupBox groupBoxGerarTicket;
        private Button buttonGerarTicketCpf;
        private TextBox textBoxBuscarTicketCpf;
        private Label label2;
        private WebBrowser webBrowserTicketOferta;
        private Button buttomGerarTicketImprimir;


        public FormMain() {
            // The designer controls must exist before the lines below add the wizard and bind the
            // settings panels.
            InitializeComponent();
            tabPageVenda.Controls.Add(iccSaleWizardPanel1);
            // This back-reference lets the wizard call into the form.
            iccSaleWizardPanel1.mainform = this;
            // Each settings panel is bound to one key that matches the page it sits on. Panel1 on
            // "XML" gets "xml", panel2 on "TXT" gets "txt", panel3 on "TXT - Clientes" gets
            // "txtclientes", and panel4 on "XML/NFe" gets "nfe".
            iccmiatSettingsPanel1.SetInstance("xml");
            iccmiatSettingsPanel2.SetInstance("txt");
            iccmiatSettingsPanel3.SetInstance("txtclientes");
            iccmiatSettingsPanel4.SetInstance("nfe");
            // Set before the handle exists: changing it later recreates the handle.
            ShowInTaskbar = false;

            // Script errors are suppressed only for the "Ticket/Saldo" browser;
            // webBrowserTicketOferta keeps its default setting.
            webBrowserTicketDeOferta.ScriptErrorsSuppressed = true;
        }


        private void FormMain_Resize(object sender, EventArgs e)
        {

            if (WindowState == FormWindowState.Minimized)
            {              
            }


        }

        /// <summary>
        /// Nothing here runs synchronously during Load. All configuration, queue and module work
        /// happens in the posted delegate, so the form handle exists before any of it runs.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e) {

            // The start-up work is posted with BeginInvoke so it runs after Load returns and the
            // handle exists; a missing or malformed config file throws from inside this delegate.
            this.BeginInvoke(new MethodInvoker(delegate {

                // The path is built from the executing assembly's directory with backslash
                // separators. For example, a directory D gives D\Config\config.json.
                StreamReader geral_file = new StreamReader(string.Format("{0}\\Config\\config.json", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
                String json_geral = geral_file.ReadToEnd();
                geral_file.Close();
                // Indexing this JObject with a missing key yields null, which is why the string
                // casts below can produce null without throwing.
                JObject datageral = JsonConvert.DeserializeObject<JObject>(json_geral);

                // Tab layout is applied only at run time; in the designer the tab pages stay as
                // laid out.
                if (!DesignMode)
                {
                    //Carregando modo de execução
                    string modoCliente = (string)datageral["mode"];
                    // The (string) cast also converts a JSON boolean, so both the string "False"
                    // and the boolean false hide the exit button. The boolean true, or the
                    // lowercase string "false", leaves it visible.
                    string show_button_sair = (string)datageral["botaoSair"];

                    // The exit button is hidden only when "botaoSair" is the exact string "False";
                    // a missing key or any other value keeps it visible.
                    if(show_button_sair != null)
                    {
                        if(show_button_sair == "False")
                        {
                            buttonSair.Hide();

                        }
                    }

                    
                    // The three ticket modes strip every page except "Gerar Ticket" and shrink the
                    // form to a compact 668x160 search strip; "normal" removes only that page.
                    // Removing pages shifts tab indexes, which the index checks elsewhere depend
                    // on.
                    switch (modoCliente)
                    {
                        case "ticketdeoferta":
                           case "ticketdeofertas":
                            case "gerarticketoferta":

                            // All six removals leave tabPageGerarTicket as the only page, at index
                            // 0. getTicketDeOfertaUrl accepts that index for this reason.
                            tabControl1.Controls.Remove(tabPageAbout);
                            tabControl1.Controls.Remove(tabPageConfig);
                            tabControl1.Controls.Remove(tabPageConfiguracoesMIAT);
                            tabControl1.Controls.Remove(tabPageConfiguracoesMIBC);
                            tabControl1.Controls.Remove(tabPageTicketDeOferta);
                            tabControl1.Controls.Remove(tabPageVenda);
                            // Under Mono the page left after removing the selected one stays hidden.
                            tabPageGerarTicket.Show();

                            // These compact sizes are the same ones restored by
                            // buttomGerarTicketImprimir_Click and printTicketDeOferta_Print after
                            // a ticket is printed.
                            tabControl1.Size = new System.Drawing.Size(644, 175);
                            this.Size = new System.Drawing.Size(668, 160);

                            break;
                        // Removing only the last page (index 6) keeps indexes 0 to 5 where the
                        // designer put them, so index 3 is still the "Ticket/Saldo" page.
                        case "normal":
                            tabControl1.Controls.Remove(tabPageGerarTicket);
                            break;
                        default:
                            // Any unknown or missing mode keeps all seven pages, with the "Venda"
                            // page (index 2) as the fallback tab.
                            initialtab = 2;
                            break;
                    }

                }

                // The second file is read as a map from section name to JObject; only the
                // "settings" section is read here.
                StreamReader config_icclib_file = new StreamReader(string.Format("{0}\\Config\\config_icclib.json", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
                String json_config_icclib = config_icclib_file.ReadToEnd();
                config_icclib_file.Close();
                Dictionary<string, JObject> data = JsonConvert.DeserializeObject<Dictionary<string, JObject>>(json_config_icclib);

                // The configuration is logged before any setting is applied, so the event log
                // shows the file's contents even if one of the casts below throws.
                ETUtil.EventLogHelper.LogEvent(600, EventLogEntryType.Information, "Config:\n"+JsonConvert.SerializeObject(data));

                //Mostrar ou não o popup
                ETUtil.ObjectUtil.active_popup = false;
                // Every setting below follows the same pattern: reset to a default, then overwrite
                // it if "settings" and the key are present. The defaults are false for the flags,
                // -1 for delay_midb and the queue thresholds, an empty string for the ticket
                // directory, 3 for decimalprecision and 100 for debuglevel.
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["active_popup"] != null)
                {
                    // The explicit casts throw if the JSON value has the wrong type, for example a
                    // string where a bool or int is expected.
                    ETUtil.ObjectUtil.active_popup = (bool)data["settings"]["active_popup"];
                }

                ETUtil.ObjectUtil.delay_midb = -1;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["delay_midb"] != null)
                {
                    ETUtil.ObjectUtil.delay_midb = (int)data["settings"]["delay_midb"];
                }

                ETUtil.ObjectUtil.active_debug_dir = false;
                // The JSON key read here is "atictive_debug_dir", not the field's own name. A file
                // that uses "active_debug_dir" leaves the default false in place.
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["atictive_debug_dir"] != null)
                {
                    ETUtil.ObjectUtil.active_debug_dir = (bool)data["settings"]["atictive_debug_dir"];
                }

                ETUtil.ObjectUtil.active_delivery_big = false;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["active_delivery_big"] != null)
                {
                    ETUtil.ObjectUtil.active_delivery_big = (bool)data["settings"]["active_delivery_big"];
                }

                ETUtil.ObjectUtil.dir_data_json_ticket_big = "";
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["dir_data_json_ticket_big"] != null)
                {
                    ETUtil.ObjectUtil.dir_data_json_ticket_big = (string)data["settings"]["dir_data_json_ticket_big"];
                }

                // ativatoten decides which URL setTicketDeOfertaCPF uses. It also stops
                // webBrowserTicketDeOferta_DocumentCompleted from printing.
                ETUtil.ObjectUtil.ativatoten = false;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["ativatoten"] != null)
                {
                    ETUtil.ObjectUtil.ativatoten = (bool)data["settings"]["ativatoten"];
                }

                //Decimal Precision
                ETUtil.ObjectUtil.decimalprecision = 3;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["decimalprecision"] != null)
                {
                    ETUtil.ObjectUtil.decimalprecision = (int)data["settings"]["decimalprecision"];
                }

                //Debug Level global do Icclib
                ETUtil.EventLogHelper.debuglevel = 100;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["debuglevel"] != null)
                {
                    ETUtil.EventLogHelper.debuglevel = (int)data["settings"]["debuglevel"];
                }

                //queue_lengthcondition_suspend
                ICCLib.ICCQueue.stlengthcondition_suspend = -1;
                // Both queue thresholds are assigned before createAndLoadFromStore is called
                // further down.
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["queue_lengthcondition_suspend"] != null)
                {
                    ICCLib.ICCQueue.stlengthcondition_suspend = (int)data["settings"]["queue_lengthcondition_suspend"];
                }

                ICCLib.ICCQueue.stlengthcondition_resume = -1;
                if (data.ContainsKey("settings") && data["settings"] != null && data["settings"]["queue_lengthcondition_resume"] != null)
                {
                    ICCLib.ICCQueue.stlengthcondition_resume = (int)data["settings"]["queue_lengthcondition_resume"];
                }

                // Icon(Type, string) looks up a manifest resource whose name is prefixed with the
                // namespace of FormMain's type. The icon file must therefore be embedded under
                // that namespace.
                notifyIconIntegrador.Icon = new System.Drawing.Icon(this.GetType(), "icone-icc.ico");
                notifyIconIntegrador.Visible = true;
                
                notifyIconIntegrador.BalloonTipTitle = "IntegradorICC";
                notifyIconIntegrador.BalloonTipText = "Clique no ícone para interagir com o integrador.";
                // The context menu holds only the "Exit" item, so a right-click on the tray icon
                // offers exit while a left-click toggles the form.
                notifyIconIntegrador.ContextMenuStrip = this.contextMenuStrip1;

                // The form starts hidden and is reached through the tray icon; the balloon tells
                // the user where to click.
                this.Visible = false;
                notifyIconIntegrador.ShowBalloonTip(0);

                flow = new ICCClientFlow(this);
                // The flow is published to the static ICCQueue before the queue is created below,
                // so items loaded from the store can find it.
                ICCQueue.stflow = flow;

                // The customer flow is assigned before doInitialize, so it is already in place
                // when the wizard initialises.
                iccSaleWizardPanel1.customerflow = new ICCClientFlowCustomer(this);
                // The wizard is initialised before its bunker is shared with the modules, so
                // ICCModule.stbunker receives the initialised instance.
                iccSaleWizardPanel1.doInitialize();
                ICCLib.ICCModule.stbunker = iccSaleWizardPanel1.bunker;
                ICCLib.ICCModule.sttdodevice = this;               

                // The queue named "main" is created with null for the three remaining arguments.
                queue = ICCLib.ICCQueue.createAndLoadFromStore("main", null, null, null);
                
                // Modules are loaded after the queue exists so they have a queue to feed.
                modules = ICCLib.ICCModule.LoadModules(notifyIconIntegrador);

                // The wizard gets the queue only after the modules are loaded.
                iccSaleWizardPanel1.queue = queue;

                // The position is computed from the current Size, which is the compact size if a
                // ticket mode shrank the form above.
                setPositionBottomRight();

                this.Hide();
  

            }));


    }
    /// <summary>
    /// Places the form in the bottom-right corner of the working area of its current screen, which
    /// excludes the taskbar; it must be called again after every size change.
    /// </summary>
    public void setPositionBottomRight() {
        // Example: a working area of 1920x1040 starting at (0,0) and a form size of 668x629 give a
        // location of (1252, 411).
        Rectangle display = Screen.GetWorkingArea(this);
         this.Location = new Point(display.Right - Size.Width, display.Bottom - Size.Height);       
    }

    /// <summary>
    /// The icon is made visible before each balloon so the message can be shown. The timeout is in
    /// milliseconds and defaults to 1000.
    /// </summary>
    public void doNotify(String title, String text, int timeout = 1000) {
            if (notifyIconIntegrador != null) {
                notifyIconIntegrador.Visible = true;
                notifyIconIntegrador.BalloonTipTitle = title;
                notifyIconIntegrador.BalloonTipText = text;
                notifyIconIntegrador.ShowBalloonTip(timeout);
            }
        }

        private void notifyIconIntegrador_MouseDoubleClick(object sender, MouseEventArgs e) {
            
        }

        private void notifyIconIntegrador_MouseClick(object sender, MouseEventArgs e) {

            // Only the left button toggles the form; the right button is left to the attached
            // ContextMenuStrip.
            if (e.Button == MouseButtons.Left)
            {
                // Toggling is posted with BeginInvoke so it runs on the UI thread after the click
                // event finishes.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    if (this.Visible)
                    {
                        this.Hide();
                    }
                    else
                    {
                        this.Show();
                        setPositionBottomRight();
                    }
                }));
            }
        }

        private void buttonFechar_Click(object sender, EventArgs e) {
            // Although the button is labelled "Minimizar", it only hides the form; a left-click on
            // the tray icon brings it back.
            this.Hide();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Exit();
        }

        /// <summary>
        /// Modules are unloaded before the queue and the flow is aborted last, so nothing keeps
        /// feeding a queue that is already closed; Environment.Exit ends the process even if other
        /// threads are still running.
        /// </summary>
        public void Exit() {
            // The balloon is shown while the modules and queue are still loaded, before shutdown
            // begins.
            doNotify("Saindo", "Encerrando fila e módulos.", 1000);
            ICCModule.UnloadModules(false);
            ICCQueue.Unload(true);
            flow.Abort();
            // The tray icon is hidden explicitly, since Environment.Exit skips normal disposal and
            // the icon could otherwise remain in the tray.
            notifyIconIntegrador.Visible = false;

            Environment.Exit(0);
        }

        private void buttonSair_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// DoShow shows the form and re-anchors it like the tray toggle does. setTicketDeOfertaCPF
        /// calls it before loading a ticket.
        /// </summary>
        public void DoShow()
        {
            this.Show();
            setPositionBottomRight();
        }

        /// <summary>
        /// Called by the queue, possibly from another thread, so the dispatch is marshalled to the
        /// UI thread. Formats without a case here are ignored.
        /// </summary>
        public void callFlow(ICCQueueItem queueitem) {
            this.BeginInvoke(new MethodInvoker(delegate {
                // Formats are matched as exact, case-sensitive strings. Four formats can pop the
                // form up: "xml/venda", "ret/cliente", "txt/arquivodevenda" and "xml/nfe". The
                // other four never show it: "xmll/venda", "xml/cliente", "txt/estornodevenda" and
                // "txt/arquivodeclientes".
                switch(queueitem.format) {
                    case "xml/venda":
                        // With the popup enabled the "Venda" tab (index 2 in the full layout) is
                        // selected and the form is brought up; otherwise the wizard runs without
                        // showing the window.
                        if (ETUtil.ObjectUtil.active_popup)
                        {
                            tabControl1.SelectedIndex = 2;
                            // The wizard is started before Show, so it already holds the item when
                            // the window appears.
                            iccSaleWizardPanel1.Start(queueitem);
                            this.Show();
                            setPositionBottomRight();
                        }
                        else
                        {
                            iccSaleWizardPanel1.Start(queueitem);
                        }
                        break;
                    case "xmll/venda":
                        iccSaleWizardPanel1.Start(queueitem);
                        break;
                    case "xml/cliente":
                        // Of all the formats, only "xml/cliente" writes a line to TxtLog before
                        // starting the wizard.
                        ETUtil.TxtLog.Debug(string.Format("{0},{1}", "formMain", queueitem.format));
                        iccSaleWizardPanel1.Start(queueitem);
                        break;
                    case "ret/cliente":
                        if (ETUtil.ObjectUtil.active_popup)
                        {
                            tabControl1.SelectedIndex = 2;
                            iccSaleWizardPanel1.Start(queueitem);
                            this.Show();
                            setPositionBottomRight();
                        }
                        else
                        {
                            iccSaleWizardPanel1.Start(queueitem);
                        }
                        break;
                    case "txt/arquivodevenda":
                        if (ETUtil.ObjectUtil.active_popup)
                        {
                            tabControl1.SelectedIndex = 2;
                            iccSaleWizardPanel1.Start(queueitem);
                            this.Show();
                            setPositionBottomRight();
                        }
                        else
                        {
                            iccSaleWizardPanel1.Start(queueitem);
                        }
                        break;
                    case "txt/estornodevenda":
                        iccSaleWizardPanel1.Start(queueitem);
                        break;
                    case "xml/nfe":
                        if (ETUtil.ObjectUtil.active_popup)
                        {
                            tabControl1.SelectedIndex = 2;
                            iccSaleWizardPanel1.Start(queueitem);
                            this.Show();
                            setPositionBottomRight();
                        }
                        else
                        {
                            iccSaleWizardPanel1.Start(queueitem);
                        }
                        break;
                    case "txt/arquivodeclientes":
                        iccSaleWizardPanel1.Start(queueitem);
                        break;
                }


            }));
        }

        /// <summary>
        /// Sleeps 4 seconds before waiting on the wizard, so every caller is delayed at least that
        /// long even when nothing is running.
        /// </summary>
        public int joinFlow()
        {
            Thread.Sleep(4000);
            // The result is whatever the wizard's Join returns once it finishes waiting.
            return iccSaleWizardPanel1.Join();
        }

        /// <summary>
        /// All four settings panels are saved before the modules are reloaded so the reload reads
        /// the new configuration.
        /// </summary>
        private void buttonAplicarERecarregar_Click(object sender, EventArgs e) {
            iccmiatSettingsPanel1.SaveConfig(false);
            iccmiatSettingsPanel2.SaveConfig(false);
            iccmiatSettingsPanel3.SaveConfig(false);
            iccmiatSettingsPanel4.SaveConfig(false);
            ICCModule.ReloadModules();
        }

        /// <summary>
        /// The branch taken depends on the tab selected now. On tab 3 the page loads into
        /// webBrowserTicketDeOferta, and on tab 6 into webBrowserTicketOferta. On any other tab the
        /// load is deferred. For example, on tab 2 with a URL and showticket true, the flag is
        /// cleared, goTicketDeOferta selects tab 3, and SelectedIndexChanged loads the page.
        /// </summary>
        public void setTicketDeOfertaUrl(string url, bool showticket = false)
        {
            urlticketdeoferta = url;
            // showticket is only acted on in the final branch. When tab 3 or 6 is already
            // selected, the page loads where it is.
            if (tabControl1.SelectedIndex==3) {
                // A null URL always sends the user back to the initial tab and hides the ticket
                // panel, so the ticket tab is never left showing a stale page.
                if (urlticketdeoferta == null) {
                    tabControl1.SelectedIndex = initialtab;
                    webBrowserTicketDeOferta.Url = new Uri("about:blank");
                    panel1.Hide();
                    urlticketdeofertaloaded = false;
                } else {
                    // The "&print=no" suffix assumes the service URL already carries a query
                    // string; a URL without "?" would produce a malformed query.
                    webBrowserTicketDeOferta.Url = new Uri(urlticketdeoferta + "&print=no");
                    urlticketdeofertaloaded = true;
                }
            } else if (tabControl1.SelectedIndex == 6) {
                if (urlticketdeoferta == null) {
                    tabControl1.SelectedIndex = initialtab;
                    webBrowserTicketOferta.Url = new Uri("about:blank");
                    panel1.Hide();
                    urlticketdeofertaloaded = false;
                } else {
                    // This load does not print: myUrl is empty here, so printTicketDeOferta_Print
                    // only clears it.
                    webBrowserTicketOferta.Url = new Uri(urlticketdeoferta + "&print=no");
                    urlticketdeofertaloaded = true;
                }
            } else {
                if (urlticketdeoferta == null) {
                    tabControl1.SelectedIndex = initialtab;
                    panel1.Hide();
                    urlticketdeofertaloaded = false;
                } else {
                    // Outside the ticket tabs the page is not loaded now; clearing the flag makes
                    // tabControl1_SelectedIndexChanged load it the next time tab 3 is opened.
                    urlticketdeofertaloaded = false;
                }
                if (showticket) {
                    goTicketDeOferta();
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, because the lookup ends by changing tabs and browser
        /// controls.
        /// </summary>
        public void setTicketDeOfertaCPFSafe(string cpf, bool showticket = false)        {
            // BeginInvoke returns immediately, so the caller does not wait for the lookup, and any
            // exception is raised on the UI thread instead.
            this.BeginInvoke(new MethodInvoker(delegate {
                setTicketDeOfertaCPF(cpf, showticket);
            }));
        }

        /// <summary>
        /// An empty CPF does nothing; a null CPF passes this check and is sent to the lookup. The
        /// service call runs synchronously on the UI thread.
        /// </summary>
        public void setTicketDeOfertaCPF(string cpf, bool showticket = false)
        {
            // The totem flag is read once, so a configuration change during the lookup does not
            // affect this call.
            bool ativatoten = ETUtil.ObjectUtil.ativatoten;
            if (cpf != "")
            {
                SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                dadosbusca.cpf = cpf;
                // This uses the bunker the wizard created in doInitialize, unlike
                // getTicketDeOfertaCPF, which logs in a separate connection.
                LanriTec mybunker = iccSaleWizardPanel1.bunker;
                ETUtil.EventLogHelper.DebugLogEvent(10, 5788, EventLogEntryType.Information, JsonConvert.SerializeObject(dadosbusca));
                // The lookup blocks the UI thread until the service answers. If it returns null,
                // the property checks below throw a NullReferenceException.
                SysaTo.LanriTecSOAPService2.acao acoesnecessarias = mybunker.BuscaConsumidor("fase1", dadosbusca);
                // Event ids 5788 and 5790 log the request and the response, and
                // getTicketDeOfertaCPF uses the same ids.
                ETUtil.EventLogHelper.DebugLogEvent(10, 5790, EventLogEntryType.Information, JsonConvert.SerializeObject(acoesnecessarias));
                

                if (ativatoten)
                {

                    // In totem mode the registration action's totem URL is used, with the CPF
                    // appended as the c1 parameter; a null or empty URL clears the ticket.
                    if ((acoesnecessarias.acao_A_cadastro != null) && (acoesnecessarias.acao_A_cadastro.urltotem != null) && (acoesnecessarias.acao_A_cadastro.urltotem != ""))
                    {

                        // The form is shown first, so it is visible when setTicketDeOfertaUrl
                        // switches to the ticket tab.
                        if (showticket)
                        {
                            this.DoShow();
                           
                        }

                        // With a totem URL U and a CPF C, the loaded address becomes
                        // U&c1=C&print=no, because setTicketDeOfertaUrl appends its own suffix.
                        setTicketDeOfertaUrl(acoesnecessarias.acao_A_cadastro.urltotem + "&c1=" + cpf, showticket);

                    }
                    else
                    {
                        // Passing null sends the user back to initialtab when tab 3 or 6 is
                        // showing. showticket is false here, so the form is not brought up.
                        setTicketDeOfertaUrl(null, false);
                    }
                }
                else
                {


                    // Outside totem mode the ticket-of-offers URL is used as returned, without
                    // adding the CPF.
                    if ((acoesnecessarias.acao_B_Ticket_de_Ofertas != null) && (acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas != null) && (acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas != ""))
                    {

                        if (showticket)
                        {
                            this.DoShow();
                            
                        }

                        setTicketDeOfertaUrl(acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas, showticket);

                    }
                    else
                    {
                        setTicketDeOfertaUrl(null, false);
                    }
                }
            }
        }

        /// <summary>
        /// The panel is shown before the tab is selected so the browser is already visible when
        /// SelectedIndexChanged loads the page.
        /// </summary>
        public void goTicketDeOferta() {
            panel1.Show();
            tabControl1.SelectedIndex = 3;
        }
        /// <summary>
        /// Only tab 3 has load logic; selecting any other tab does nothing here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            switch (tabControl1.SelectedIndex) {
                case 3:
                    // Loading only when the flag is clear keeps the browser from reloading, and so
                    // reprinting, every time the user returns to this tab.
                    if (!urlticketdeofertaloaded) {
                        // The URL is loaded at most once until setTicketDeOfertaUrl clears the
                        // flag again.
                        if ((urlticketdeoferta != null) && (urlticketdeoferta != "")) {
                            panel1.Show();
                            webBrowserTicketDeOferta.Url = new Uri(urlticketdeoferta+ "&print=no");
                            urlticketdeofertaloaded = true;
                        } else {
                            // With no URL the tab cannot show anything, so selection falls back to
                            // the initial tab.
                            tabControl1.SelectedIndex = initialtab;
                        }
                       
                    }
                    break;
            }

        }

        /// <summary>
        /// Cancelling here stops the user from opening the ticket tab by hand before any URL has
        /// been set, which complements the fallback in SelectedIndexChanged.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e) {
            // The check compares the page object, not its index, so it still works after startup
            // has removed pages.
            if (e.TabPage == tabPageTicketDeOferta) {
                if (( urlticketdeoferta == null)||(urlticketdeoferta=="")){
                    e.Cancel = true;
                }
            }
        }

        private void buttonPrintTicketDeOferta_Click(object sender, EventArgs e) {
            // The manual button prints the page currently shown, whatever the totem setting.
            webBrowserTicketDeOferta.Print();
        }

        /// <summary>
        /// DocumentCompleted fires for every finished load, including any frames, so each such
        /// load sends a print job unless totem mode is active; the blank page is not printed.
        /// </summary>
        private void webBrowserTicketDeOferta_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            bool ativatoten = ETUtil.ObjectUtil.ativatoten;

            // In totem mode the page is only displayed; printing happens only in the
            // ticket-of-offers mode.
            if (!ativatoten && e.Url.ToString() != "about:blank")
            {
                try{
                    // WebBrowser.Print sends the document to the printer with the current page
                    // settings and shows no dialog.
                    webBrowserTicketDeOferta.Print();
                }
                catch (Exception ex)
                {
                    // The failure always goes to the event log as id 18550, and also to TxtLog
                    // when active_debug_dir is set.
                    ETUtil.EventLogHelper.LogEvent(18550, EventLogEntryType.Error, string.Format("Falha ao imprimir: {0}\r\nStack Trace:\r\n{1}\r\n", ex.Message, ex.StackTrace));
                    if (ETUtil.ObjectUtil.active_debug_dir)
                    {
                        ETUtil.TxtLog.Debug(string.Format("Erro ao imprimir ticket: {0}",string.Format("Falha ao imprimir: {0}\r\nStack Trace:\r\n{1}\r\n", ex.Message, ex.StackTrace)));
                    }
                                    
                }
            }
        }

        private void GroupBoxGerarTicket_Enter(object sender, EventArgs e)
        {

        }

        private void ButtonGerarTicketCpf_Click(object sender, EventArgs e)
        {
            // The text is taken as typed without trimming. A single space is therefore not empty
            // and is sent to the lookup.
            string cpf = textBoxBuscarTicketCpf.Text;

            getTicketDeOfertaCPFSafe(cpf);

        }

        /// <summary>
        /// The print is sent before the form collapses back to the compact 668x160 layout.
        /// </summary>
        private void buttomGerarTicketImprimir_Click(object sender, EventArgs e)
        {
            webBrowserTicketOferta.Print();
            this.Hide();
            tabControl1.Size = new Size(644, 175);
            this.Size = new Size(668, 160);
            this.Show();
            setPositionBottomRight();
        }



        /// <summary>
        /// Reads config_bunker.json beside the entry assembly, not the executing assembly used for
        /// the other config files, and logs in a new LanriTec on every call. Any missing key in
        /// the "dalvavio.soap" path throws.
        /// </summary>
        public LanriTec getLanriTecInfoJson()
        {
            // GetEntryAssembly is the assembly that started the process; it can differ from the
            // executing assembly that FormMain_Load uses for the other config files.
            string path = Assembly.GetEntryAssembly().Location;
            string dirname = Path.GetDirectoryName(path);
            string markaconnectorconfigFilename = string.Format("{0}\\{1}", dirname, "Config\\config_bunker.json");

            StreamReader dalvavio_soap_file = new StreamReader(markaconnectorconfigFilename);
            String json_dalvavio_soap_info = dalvavio_soap_file.ReadToEnd();
            dalvavio_soap_file.Close();

            JObject datamarkasoapinfo = JsonConvert.DeserializeObject<JObject>(json_dalvavio_soap_info);
            // The "dalvavio.soap" object must contain "address" and "authentication" with
            // "username" and "password". It must also contain "parameters" with "idmaquina",
            // "idcliente", "idloja", "codvendedor" and "nomevendedor", because each of these is
            // passed to Login.
            string dalvavio_address = (string)datamarkasoapinfo["dalvavio"]["soap"]["address"];
            string dalvavio_username = (string)datamarkasoapinfo["dalvavio"]["soap"]["authentication"]["username"];
            string dalvavio_password = (string)datamarkasoapinfo["dalvavio"]["soap"]["authentication"]["password"];
            string dalvavio_idmaquina = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["idmaquina"];
            string dalvavio_idcliente = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["idcliente"];
            string dalvavio_idloja = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["idloja"];
            string dalvavio_codvendedor = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["codvendedor"];
            string dalvavio_nomevendedor = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["nomevendedor"];
            string dalvavio_codatendente = (string)datamarkasoapinfo["dalvavio"]["soap"]["parameters"]["codatendente"];
            LanriTec mb = new LanriTec(dalvavio_address,false,false,1000000);
            // Login runs before the instance is returned, so callers receive a logged-in
            // connection. Any failure to log in propagates to the caller.
            mb.Login(dalvavio_username, dalvavio_password, dalvavio_idmaquina, dalvavio_idcliente, dalvavio_idloja, dalvavio_codvendedor, dalvavio_nomevendedor);
            return mb;

        }
        public void getTicketDeOfertaCPFSafe(string cpf, bool showticket = false)
        {
            // The lookup runs on the UI thread after the button's click handler returns.
            this.BeginInvoke(new MethodInvoker(delegate {
                getTicketDeOfertaCPF(cpf, showticket);
            }));
        }


        /// <summary>
        /// Unlike setTicketDeOfertaCPF, this path ignores totem mode and builds its own connection
        /// from config_bunker.json instead of using the wizard's bunker.
        /// </summary>
        public void getTicketDeOfertaCPF(string cpf, bool showticket = false)
        {
            if (cpf != "")
            {
                SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                dadosbusca.cpf = cpf;
                // A new connection is read from disk and logged in on every lookup.
                LanriTec mybunker = this.getLanriTecInfoJson();
                ETUtil.EventLogHelper.DebugLogEvent(10, 5788, EventLogEntryType.Information, JsonConvert.SerializeObject(dadosbusca));
                SysaTo.LanriTecSOAPService2.acao acoesnecessarias = mybunker.BuscaConsumidor("fase1", dadosbusca);
                ETUtil.EventLogHelper.DebugLogEvent(10, 5790, EventLogEntryType.Information, JsonConvert.SerializeObject(acoesnecessarias));

                if ((acoesnecessarias.acao_B_Ticket_de_Ofertas != null) && (acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas != null) && (acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas != ""))
                {
                    // The ticket URL found is written to TxtLog before loading.
                    ETUtil.TxtLog.Debug(string.Format("turl:{0}",acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas));
                    getTicketDeOfertaUrl(acoesnecessarias.acao_B_Ticket_de_Ofertas.url_ticketdeofertas);    
                }
                else
                {

                    ETUtil.TxtLog.Debug(string.Format("url nulo:{0}", ""));
                    // A missing URL produces the "no ticket" balloon, but only while tab 0 or tab
                    // 6 is selected.
                    getTicketDeOfertaUrl(null);
                }

            }
        }
        
        /// <summary>
        /// On tabs other than 0 and 6 the URL is only stored; nothing is loaded and no balloon is
        /// shown.
        /// </summary>
        public void getTicketDeOfertaUrl(string url) {
            urlticketdeoferta = url;

            // Index 0 covers the reduced ticket modes, where tabPageGerarTicket is the only
            // remaining page; index 6 covers the full layout.
            if (tabControl1.SelectedIndex==6 || tabControl1.SelectedIndex == 0) {
                if (urlticketdeoferta == null) {
                    urlticketdeofertaloaded = false;
                    // myUrl is cleared first, so the completed load of the blank page is not
                    // printed.
                    myUrl = "";
                    webBrowserTicketOferta.Url = new Uri("about:blank");
                    // The balloon timeout is 300 ms.
                    doNotify("Integrador", "Não a ticket de oferta disponivel para esse cliente!", 300);
                } else {
                    // The form is hidden, resized to the full 668x629 layout and shown again so
                    // the browser has room, then re-anchored to the bottom-right corner for the
                    // new size.
                    this.Hide();

                    // 668x629 matches the designer's ClientSize; with no border, that is the
                    // form's full size.
                    this.Size = new Size(668, 629);

                    tabControl1.Size = new Size(644, 576);

                    this.Show();
                    setPositionBottomRight();

                    // myUrl marks that a real ticket is loading; printTicketDeOferta_Print prints
                    // only while it is non-empty, so the "about:blank" load above never prints.
                    myUrl = urlticketdeoferta;
                    webBrowserTicketOferta.Url = new Uri(urlticketdeoferta + "&print=no");
                }


            }

        }

        /// <summary>
        /// Runs on every completed load of webBrowserTicketOferta; it prints once per ticket asked
        /// for, then waits 15 seconds without blocking the UI thread before shrinking the form back
        /// to the compact 668x160 search layout.
        /// </summary>
        private async void printTicketDeOferta_Print(object sender, WebBrowserDocumentCompletedEventArgs e) {

                if(!myUrl.Equals(""))
                {
                    webBrowserTicketOferta.Print();
                    // myUrl is cleared before the await, so further DocumentCompleted events
                    // during the 15-second wait, such as those from frames, fall to the else
                    // branch and do not print again.
                    myUrl = "";

                       // The await lets the message loop keep running so the print job can
                       // proceed; a synchronous sleep here would freeze the form.
                       await Task.Delay(15000);

                    this.Hide();

                       tabControl1.Size = new Size(644, 175);

                    this.Size = new Size(668, 160);
                    this.Show();
                    setPositionBottomRight();
                }
                else
                {
                    // Loads that were not asked for, such as about:blank or pages loaded by
                    // setTicketDeOfertaUrl, just leave myUrl empty.
                    myUrl = "";
                }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tray icon and the context menu, so disposing it
            // releases both of them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

 

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.notifyIconIntegrador = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonFechar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageConfiguracoesMIAT = new System.Windows.Forms.TabPage();
            this.buttonAplicarERecarregar = new System.Windows.Forms.Button();
            this.tabControlConfigMIAT = new System.Windows.Forms.TabControl();
            this.tabPageMIATConfigTXT = new System.Windows.Forms.TabPage();
            this.iccmiatSettingsPanel2 = new ICCClient.ICCMIATSettingsPanel();
            this.tabPageMIATConfigTXTClientes = new System.Windows.Forms.TabPage();
            this.iccmiatSettingsPanel3 = new ICCClient.ICCMIATSettingsPanel();
            this.tabPageMIATConfigXML = new System.Windows.Forms.TabPage();
            this.iccmiatSettingsPanel1 = new ICCClient.ICCMIATSettingsPanel();
            this.tabPageMIATXMLNFE = new System.Windows.Forms.TabPage();
            this.iccmiatSettingsPanel4 = new ICCClient.ICCMIATSettingsPanel();
            this.tabPageConfiguracoesMIBC = new System.Windows.Forms.TabPage();
            this.tabPageVenda = new System.Windows.Forms.TabPage();
            this.tabPageTicketDeOferta = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPrintTicketDeOferta = new System.Windows.Forms.Button();
            this.webBrowserTicketDeOferta = new System.Windows.Forms.WebBrowser();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.tabPageGerarTicket = new System.Windows.Forms.TabPage();
            this.webBrowserTicketOferta = new System.Windows.Forms.WebBrowser();
            this.groupBoxGerarTicket = new System.Windows.Forms.GroupBox();
            this.buttonGerarTicketCpf = new System.Windows.Forms.Button();
            this.textBoxBuscarTicketCpf = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialogMonitoringDir = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonSair = new System.Windows.Forms.Button();
            this.buttomGerarTicketImprimir = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageConfiguracoesMIAT.SuspendLayout();
            this.tabControlConfigMIAT.SuspendLayout();
            this.tabPageMIATConfigTXT.SuspendLayout();
            this.tabPageMIATConfigTXTClientes.SuspendLayout();
            this.tabPageMIATConfigXML.SuspendLayout();
            this.tabPageMIATXMLNFE.SuspendLayout();
            this.tabPageTicketDeOferta.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageGerarTicket.SuspendLayout();
            this.groupBoxGerarTicket.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIconIntegrador
            // 
            this.notifyIconIntegrador.Text = "Integrador Cupom Comercial";
            this.notifyIconIntegrador.Visible = true;
            this.notifyIconIntegrador.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconIntegrador_MouseClick);
            this.notifyIconIntegrador.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconIntegrador_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(93, 26);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // buttonFechar
            // 
            this.buttonFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFechar.Location = new System.Drawing.Point(577, 12);
            this.buttonFechar.Name = "buttonFechar";
            this.buttonFechar.Size = new System.Drawing.Size(75, 23);
            this.buttonFechar.TabIndex = 1;
            this.buttonFechar.Text = "Minimizar";
            this.buttonFechar.UseVisualStyleBackColor = true;
            this.buttonFechar.Click += new System.EventHandler(this.buttonFechar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageConfiguracoesMIAT);
            this.tabControl1.Controls.Add(this.tabPageConfiguracoesMIBC);
            this.tabControl1.Controls.Add(this.tabPageVenda);
            this.tabControl1.Controls.Add(this.tabPageTicketDeOferta);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            this.tabControl1.Controls.Add(this.tabPageConfig);
            this.tabControl1.Controls.Add(this.tabPageGerarTicket);
            this.tabControl1.Location = new System.Drawing.Point(12, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(644, 576);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPageConfiguracoesMIAT
            // 
            this.tabPageConfiguracoesMIAT.Controls.Add(this.buttonAplicarERecarregar);
            this.tabPageConfiguracoesMIAT.Controls.Add(this.tabControlConfigMIAT);
            this.tabPageConfiguracoesMIAT.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfiguracoesMIAT.Name = "tabPageConfiguracoesMIAT";
            this.tabPageConfiguracoesMIAT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfiguracoesMIAT.Size = new System.Drawing.Size(636, 550);
            this.tabPageConfiguracoesMIAT.TabIndex = 0;
            this.tabPageConfiguracoesMIAT.Text = "MIAT";
            this.tabPageConfiguracoesMIAT.UseVisualStyleBackColor = true;
            // 
            // buttonAplicarERecarregar
            // 
            this.buttonAplicarERecarregar.Location = new System.Drawing.Point(555, 521);
            this.buttonAplicarERecarregar.Name = "buttonAplicarERecarregar";
            this.buttonAplicarERecarregar.Size = new System.Drawing.Size(75, 23);
            this.buttonAplicarERecarregar.TabIndex = 8;
            this.buttonAplicarERecarregar.Text = "Aplicar";
            this.buttonAplicarERecarregar.UseVisualStyleBackColor = true;
            this.buttonAplicarERecarregar.Click += new System.EventHandler(this.buttonAplicarERecarregar_Click);
            // 
            // tabControlConfigMIAT
            // 
            this.tabControlConfigMIAT.Controls.Add(this.tabPageMIATConfigTXT);
            this.tabControlConfigMIAT.Controls.Add(this.tabPageMIATConfigTXTClientes);
            this.tabControlConfigMIAT.Controls.Add(this.tabPageMIATConfigXML);
            this.tabControlConfigMIAT.Controls.Add(this.tabPageMIATXMLNFE);
            this.tabControlConfigMIAT.Location = new System.Drawing.Point(6, 6);
            this.tabControlConfigMIAT.Name = "s";
            this.tabControlConfigMIAT.SelectedIndex = 0;
            this.tabControlConfigMIAT.Size = new System.Drawing.Size(624, 483);
            this.tabControlConfigMIAT.TabIndex = 7;
            // 
            // tabPageMIATConfigTXT
            // 
            this.tabPageMIATConfigTXT.Controls.Add(this.iccmiatSettingsPanel2);
            this.tabPageMIATConfigTXT.Location = new System.Drawing.Point(4, 22);
            this.tabPageMIATConfigTXT.Name = "tabPageMIATConfigTXT";
            this.tabPageMIATConfigTXT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMIATConfigTXT.Size = new System.Drawing.Size(616, 457);
            this.tabPageMIATConfigTXT.TabIndex = 0;
            this.tabPageMIATConfigTXT.Text = "TXT";
            this.tabPageMIATConfigTXT.UseVisualStyleBackColor = true;
            // 
            // iccmiatSettingsPanel2
            // 
            this.iccmiatSettingsPanel2.Location = new System.Drawing.Point(3, 0);
            this.iccmiatSettingsPanel2.Name = "iccmiatSettingsPanel2";
            this.iccmiatSettingsPanel2.Size = new System.Drawing.Size(613, 451);
            this.iccmiatSettingsPanel2.TabIndex = 0;
            // 
            // tabPageMIATConfigTXTClientes
            // 
            this.tabPageMIATConfigTXTClientes.Controls.Add(this.iccmiatSettingsPanel3);
            this.tabPageMIATConfigTXTClientes.Location = new System.Drawing.Point(4, 22);
            this.tabPageMIATConfigTXTClientes.Name = "tabPageMIATConfigTXTClientes";
            this.tabPageMIATConfigTXTClientes.Size = new System.Drawing.Size(616, 457);
            this.tabPageMIATConfigTXTClientes.TabIndex = 2;
            this.tabPageMIATConfigTXTClientes.Text = "TXT - Clientes";
            this.tabPageMIATConfigTXTClientes.UseVisualStyleBackColor = true;
            // 
            // iccmiatSettingsPanel3
            // 
            this.iccmiatSettingsPanel3.Location = new System.Drawing.Point(3, 0);
            this.iccmiatSettingsPanel3.Name = "iccmiatSettingsPanel3";
            this.iccmiatSettingsPanel3.Size = new System.Drawing.Size(613, 454);
            this.iccmiatSettingsPanel3.TabIndex = 0;
            // 
            // tabPageMIATConfigXML
            // 
            this.tabPageMIATConfigXML.Controls.Add(this.iccmiatSettingsPanel1);
            this.tabPageMIATConfigXML.Location = new System.Drawing.Point(4, 22);
            this.tabPageMIATConfigXML.Name = "tabPageMIATConfigXML";
            this.tabPageMIATConfigXML.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMIATConfigXML.Size = new System.Drawing.Size(616, 457);
            this.tabPageMIATConfigXML.TabIndex = 1;
            this.tabPageMIATConfigXML.Text = "XML";
            this.tabPageMIATConfigXML.UseVisualStyleBackColor = true;
            // 
            // iccmiatSettingsPanel1
            // 
            this.iccmiatSettingsPanel1.Location = new System.Drawing.Point(3, 0);
            this.iccmiatSettingsPanel1.Name = "iccmiatSettingsPanel1";
            this.iccmiatSettingsPanel1.Size = new System.Drawing.Size(613, 451);
            this.iccmiatSettingsPanel1.TabIndex = 6;
            // 
            // tabPageMIATXMLNFE
            // 
            this.tabPageMIATXMLNFE.Controls.Add(this.iccmiatSettingsPanel4);
            this.tabPageMIATXMLNFE.Location = new System.Drawing.Point(4, 22);
            this.tabPageMIATXMLNFE.Name = "tabPageMIATXMLNFE";
            this.tabPageMIATXMLNFE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMIATXMLNFE.Size = new System.Drawing.Size(616, 457);
            this.tabPageMIATXMLNFE.TabIndex = 3;
            this.tabPageMIATXMLNFE.Text = "XML/NFe";
            this.tabPageMIATXMLNFE.UseVisualStyleBackColor = true;
            // 
            // iccmiatSettingsPanel4
            // 
            this.iccmiatSettingsPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iccmiatSettingsPanel4.Location = new System.Drawing.Point(3, 0);
            this.iccmiatSettingsPanel4.Name = "iccmiatSettingsPanel4";
            this.iccmiatSettingsPanel4.Size = new System.Drawing.Size(613, 451);
            this.iccmiatSettingsPanel4.TabIndex = 0;
            // 
            // tabPageConfiguracoesMIBC
            // 
            this.tabPageConfiguracoesMIBC.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfiguracoesMIBC.Name = "tabPageConfiguracoesMIBC";
            this.tabPageConfiguracoesMIBC.Size = new System.Drawing.Size(636, 550);
            this.tabPageConfiguracoesMIBC.TabIndex = 2;
            this.tabPageConfiguracoesMIBC.Text = "MIBC";
            this.tabPageConfiguracoesMIBC.UseVisualStyleBackColor = true;
            // 
            // tabPageVenda
            // 
            this.tabPageVenda.Location = new System.Drawing.Point(4, 22);
            this.tabPageVenda.Name = "tabPageVenda";
            this.tabPageVenda.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVenda.Size = new System.Drawing.Size(636, 550);
            this.tabPageVenda.TabIndex = 1;
            this.tabPageVenda.Text = "Venda";
            this.tabPageVenda.UseVisualStyleBackColor = true;
            // 
            // tabPageTicketDeOferta
            // 
            this.tabPageTicketDeOferta.Controls.Add(this.panel1);
            this.tabPageTicketDeOferta.Location = new System.Drawing.Point(4, 22);
            this.tabPageTicketDeOferta.Name = "tabPageTicketDeOferta";
            this.tabPageTicketDeOferta.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTicketDeOferta.Size = new System.Drawing.Size(636, 550);
            this.tabPageTicketDeOferta.TabIndex = 3;
            this.tabPageTicketDeOferta.Text = "Ticket/Saldo";
            this.tabPageTicketDeOferta.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panel1.Controls.Add(this.buttonPrintTicketDeOferta);
            this.panel1.Controls.Add(this.webBrowserTicketDeOferta);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 538);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // buttonPrintTicketDeOferta
            // 
            this.buttonPrintTicketDeOferta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintTicketDeOferta.Location = new System.Drawing.Point(546, 512);
            this.buttonPrintTicketDeOferta.Name = "buttonPrintTicketDeOferta";
            this.buttonPrintTicketDeOferta.Size = new System.Drawing.Size(75, 23);
            this.buttonPrintTicketDeOferta.TabIndex = 1;
            this.buttonPrintTicketDeOferta.Text = "Imprimir";
            this.buttonPrintTicketDeOferta.UseVisualStyleBackColor = true;
            this.buttonPrintTicketDeOferta.Click += new System.EventHandler(this.buttonPrintTicketDeOferta_Click);
            // 
            // webBrowserTicketDeOferta
            // 
            this.webBrowserTicketDeOferta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserTicketDeOferta.Location = new System.Drawing.Point(3, 3);
            this.webBrowserTicketDeOferta.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserTicketDeOferta.Name = "webBrowserTicketDeOferta";
            this.webBrowserTicketDeOferta.Size = new System.Drawing.Size(618, 503);
            this.webBrowserTicketDeOferta.TabIndex = 0;
            this.webBrowserTicketDeOferta.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserTicketDeOferta_DocumentCompleted);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(636, 550);
            this.tabPageAbout.TabIndex = 4;
            this.tabPageAbout.Text = "Sobre";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfig.Size = new System.Drawing.Size(636, 550);
            this.tabPageConfig.TabIndex = 5;
            this.tabPageConfig.Text = "Configurações";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // tabPageGerarTicket
            // 
            this.tabPageGerarTicket.Controls.Add(this.buttomGerarTicketImprimir);
            this.tabPageGerarTicket.Controls.Add(this.webBrowserTicketOferta);
            this.tabPageGerarTicket.Controls.Add(this.groupBoxGerarTicket);
            this.tabPageGerarTicket.Location = new System.Drawing.Point(4, 22);
            this.tabPageGerarTicket.Name = "tabPageGerarTicket";
            this.tabPageGerarTicket.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGerarTicket.Size = new System.Drawing.Size(636, 550);
            this.tabPageGerarTicket.TabIndex = 6;
            this.tabPageGerarTicket.Text = "Gerar Ticket";
            this.tabPageGerarTicket.UseVisualStyleBackColor = true;
            // 
            // webBrowserTicketOferta
            // 
            this.webBrowserTicketOferta.Location = new System.Drawing.Point(13, 104);
            this.webBrowserTicketOferta.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserTicketOferta.Name = "webBrowserTicketOferta";
            this.webBrowserTicketOferta.Size = new System.Drawing.Size(606, 405);
            this.webBrowserTicketOferta.TabIndex = 1;
            this.webBrowserTicketOferta.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.printTicketDeOferta_Print);
            // 
            // groupBoxGerarTicket
            // 
            this.groupBoxGerarTicket.Controls.Add(this.buttonGerarTicketCpf);
            this.groupBoxGerarTicket.Controls.Add(this.textBoxBuscarTicketCpf);
            this.groupBoxGerarTicket.Controls.Add(this.label2);
            this.groupBoxGerarTicket.Location = new System.Drawing.Point(13, 19);
            this.groupBoxGerarTicket.Name = "groupBoxGerarTicket";
            this.groupBoxGerarTicket.Size = new System.Drawing.Size(606, 79);
            this.groupBoxGerarTicket.TabIndex = 0;
            this.groupBoxGerarTicket.TabStop = false;
            this.groupBoxGerarTicket.Text = "Busca";
            this.groupBoxGerarTicket.Enter += new System.EventHandler(this.GroupBoxGerarTicket_Enter);
            // 
            // buttonGerarTicketCpf
            // 
            this.buttonGerarTicketCpf.Location = new System.Drawing.Point(510, 43);
            this.buttonGerarTicketCpf.Name = "buttonGerarTicketCpf";
            this.buttonGerarTicketCpf.Size = new System.Drawing.Size(75, 23);
            this.buttonGerarTicketCpf.TabIndex = 2;
            this.buttonGerarTicketCpf.Text = "Gerar Ticket";
            this.buttonGerarTicketCpf.UseVisualStyleBackColor = true;
            this.buttonGerarTicketCpf.Click += new System.EventHandler(this.ButtonGerarTicketCpf_Click);
            // 
            // textBoxBuscarTicketCpf
            // 
            this.textBoxBuscarTicketCpf.Location = new System.Drawing.Point(18, 45);
            this.textBoxBuscarTicketCpf.Name = "textBoxBuscarTicketCpf";
            this.textBoxBuscarTicketCpf.Size = new System.Drawing.Size(486, 20);
            this.textBoxBuscarTicketCpf.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "CPF:";
            // 
            // buttonSair
            // 
            this.buttonSair.Location = new System.Drawing.Point(496, 12);
            this.buttonSair.Name = "buttonSair";
            this.buttonSair.Size = new System.Drawing.Size(75, 23);
            this.buttonSair.TabIndex = 3;
            this.buttonSair.Text = "Sair";
            this.buttonSair.UseVisualStyleBackColor = true;
            this.buttonSair.Click += new System.EventHandler(this.buttonSair_Click);
            // 
            // buttomGerarTicketImprimir
            // 
            this.buttomGerarTicketImprimir.Location = new System.Drawing.Point(544, 521);
            this.buttomGerarTicketImprimir.Name = "buttomGerarTicketImprimir";
            this.buttomGerarTicketImprimir.Size = new System.Drawing.Size(75, 23);
            this.buttomGerarTicketImprimir.TabIndex = 4;
            this.buttomGerarTicketImprimir.Text = "imprimir";
            this.buttomGerarTicketImprimir.UseVisualStyleBackColor = true;
            this.buttomGerarTicketImprimir.Click += new System.EventHandler(this.buttomGerarTicketImprimir_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 629);
            this.Controls.Add(this.buttonSair);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.Text = "Cliente IntegradorICC";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageConfiguracoesMIAT.ResumeLayout(false);
            this.tabControlConfigMIAT.ResumeLayout(false);
            this.tabPageMIATConfigTXT.ResumeLayout(false);
            this.tabPageMIATConfigTXTClientes.ResumeLayout(false);
            this.tabPageMIATConfigXML.ResumeLayout(false);
            this.tabPageMIATXMLNFE.ResumeLayout(false);
            this.tabPageTicketDeOferta.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageGerarTicket.ResumeLayout(false);
            this.groupBoxGerarTicket.ResumeLayout(false);
            this.groupBoxGerarTicket.PerformLayout();
            this.ResumeLayout(false);

        }            

        #endregion
    }


}
