/*
 * Edits one named instance inside the module config file Config\Modules\miat.json, which sits next
 * to the entry assembly. The file is read into moduleconfig, copied into the controls by
 * updateFormFromConfig, and written back by updateConfigFromForm. updateConfigFromForm rereads the
 * file first, so only five keys of this instance change. Loading happens in the instance
 * constructor, on the Load event and through SetInstance. Without an instance name, the controls
 * keep their designer defaults. Apply and SaveConfig(true) write the file and then reload modules.
 */
using ICCLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ICCClient
{
    public partial class ICCMIATSettingsPanel : UserControl
    {
        /// <summary>
        /// instancename stays null here, so updateFormFromConfig returns early until SetInstance
        /// supplies a name.
        /// </summary>
        public ICCMIATSettingsPanel()
        {
            // Inicializar o designer winforms
            instancename = null;
            InitializeComponent();
        }

        public ICCMIATSettingsPanel(string instancename)
        {
            // O instancename indica que estamos em modo de instância
            this.instancename = instancename;
            // Carregar o arquivo de configuração de módulos
            this.moduleconfigpath = GetConfigPath();
            // A missing or unreadable file throws here, before InitializeComponent, so no controls
            // are ever built.
            StreamReader reader = new StreamReader(this.moduleconfigpath);
            string moduleconfigjson = reader.ReadToEnd();
            reader.Close();

            // Desserializar o arquivo de configuração 
            this.moduleconfig = JsonConvert.DeserializeObject<JObject>(moduleconfigjson);

            // Inicializar o designer winforms
            InitializeComponent();
            // Atualizar o formulário com dados do arquivo de configuração.
            updateFormFromConfig();
        }

        protected void updateFormFromConfig()
        {
            // There is no instance to look up, so the controls keep their current values.
            if (this.instancename == null)
                return;

            // Regra ativa
            checkBoxActiveRule.Checked = (bool)this.moduleconfig["instances"][instancename]["enabled"];
            // Diretório de monitoração
            textBoxDiretorioDeMonitoracao.Text = (string)this.moduleconfig["instances"][instancename]["parameters"]["search"]["dir"];
            // Monitorar subdiretórios ?
            checkBoxMonitorarSubdiretorios.Checked = (bool)this.moduleconfig["instances"][instancename]["parameters"]["search"]["recursive"];
            // Intervalo de monitoração
            numericUpDownPeriod.Value = (int)this.moduleconfig["instances"][instancename]["parameters"]["period"];
            // Mostrar notificação ao encontrar arquivos
            checkBoxNotificationNewFileFound.Checked = (bool)this.moduleconfig["instances"][instancename]["parameters"]["notifications"]["events"]["file-found"]["balloon"];

        }

        protected void updateConfigFromForm()
        {

            // Carregar o arquivo de configuração de módulos
            StreamReader reader = new StreamReader(this.moduleconfigpath);
            string moduleconfigjson = reader.ReadToEnd();
            reader.Close();

            // Desserializar o arquivo de configuração 
            this.moduleconfig = JsonConvert.DeserializeObject<JObject>(moduleconfigjson);

            // Diretório de monitoração
            this.moduleconfig["instances"][instancename]["parameters"]["search"]["dir"] = textBoxDiretorioDeMonitoracao.Text;
            // Monitorar subdiretórios ?
            this.moduleconfig["instances"][instancename]["parameters"]["search"]["recursive"] = checkBoxMonitorarSubdiretorios.Checked;
            // Intervalo de monitoração
            this.moduleconfig["instances"][instancename]["parameters"]["period"] = numericUpDownPeriod.Value;
            // Mostrar notificação ao encontrar arquivos
            this.moduleconfig["instances"][instancename]["parameters"]["notifications"]["events"]["file-found"]["balloon"] = checkBoxNotificationNewFileFound.Checked;
            // Regra ativa
            this.moduleconfig["instances"][instancename]["enabled"] = checkBoxActiveRule.Checked;

            // Escrever arquivo de configuração de módulos
            StreamWriter writer = new StreamWriter(this.moduleconfigpath);
            writer.Write(JsonConvert.SerializeObject(this.moduleconfig, Newtonsoft.Json.Formatting.Indented));
            writer.Close();
        }

        /// <summary>
        /// Writes the form to the file. When reloadmodules is true, it then calls
        /// ICCModule.ReloadModules, the same two steps as Apply.
        /// </summary>
        public void SaveConfig( bool reloadmodules = false)
        {
            updateConfigFromForm();
            if (reloadmodules)
            {
                ICCLib.ICCModule.ReloadModules();
            }
        }

        /// <summary>
        /// Writes the controls to the file first, and only then reloads the modules.
        /// </summary>
        private void buttonAplicar_Click(object sender, EventArgs e)
        {
            // Atualizar configuração com conteúdo do formulário
            updateConfigFromForm();
            // Recarregar módulos
            ICCModule.ReloadModules();
        }

        private void buttonRestaurar_Click(object sender, EventArgs e)
        {
            // Refills the controls from moduleconfig in memory, not from disk. After an Apply,
            // that object is the one that was just written.
            updateFormFromConfig();
        }

        private void buttonProcurarDiretorioDeMonitoracao_Click(object sender, EventArgs e)
        {
            // Only an OK result changes the path, and Cancel keeps the previous directory. The
            // text box is read-only, so this dialog is the user's only way to change it.
            if (folderBrowserDialogMonitoringDir.ShowDialog() == DialogResult.OK)
            {
                textBoxDiretorioDeMonitoracao.Text = folderBrowserDialogMonitoringDir.SelectedPath;
            }
        }

        public void LoadConfig()
        {
            // The path is recomputed here, so LoadConfig also works on a panel built with the
            // parameterless constructor.
            moduleconfigpath = GetConfigPath();

            // Carregar o arquivo de configuração de módulos
            StreamReader reader = new StreamReader(moduleconfigpath);
            string moduleconfigjson = reader.ReadToEnd();
            reader.Close();

            // Desserializar o arquivo de configuração 
            this.moduleconfig = JsonConvert.DeserializeObject<JObject>(moduleconfigjson);

            updateFormFromConfig();

        }

        public JObject moduleconfig { get; protected set; }

        public string moduleconfigpath { get; protected set; }

        public string instancename { get; protected set; }

        public string GetConfigPath()
        {
            string assemblypath = Assembly.GetEntryAssembly().Location;
            string assemblydir = Path.GetDirectoryName(assemblypath);
            // For example, an entry assembly at C:\App\ICCClient.exe gives
            // C:\App\Config\Modules\miat.json.
            string moduleconfigpath = string.Format("{0}\\{1}", assemblydir, "Config\\Modules\\miat.json");
            return moduleconfigpath;
        }

        public void SetInstance(string name)
        {
            // The name must be set before LoadConfig, because updateFormFromConfig does nothing
            // while instancename is null.
            this.instancename = name;
            LoadConfig();
        }


        private void ICCMIATSettingsPanel_Load(object sender, EventArgs e)
        {
            // Inside the designer the config file is not read.
            if (this.DesignMode)
                return;

            // This reloads from disk even after the instance constructor has loaded once, so any
            // control changes made in between are overwritten.
            this.LoadConfig();
        }
    }
}
