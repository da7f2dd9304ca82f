/*
 * Module that wires the sale integration. Load reads Config\Modules\mibc.json from the entry
 * assembly's folder. It creates the LANBEFENDT433 controller from the DLL path, the "cbc" address
 * and port, and parameters.sendexpiration, then fills the controller's four lookup maps from the
 * file. Next it creates a flow and an "mibc" queue that feeds it, and starts the queue and then
 * the controller. Finally it starts a terminal server that shares the controller and queue, and an
 * Android client server that shares the controller. Reload runs Unload and then Load, which
 * rebuilds every component from the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Xml.XPath;

using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using ICCLib.MIAT;
using ETUtil;
using JalroLio;
using ICCClientAndroidConnector;

namespace ICCLib
{   
    public class ICCModuleMIBC : ICCModule
    {
        public JObject extendedConfig { get; protected set; }
        public string extendedConfigPath { get; protected set; }

        public string pathToDll_pmtg { get; protected set; }
        public string pathToDll_lanbefen { get; protected set; }

        public MIBCTerminalServer server { get; protected set; }
        public ICCClientAndroidServer icaserver { get; protected set; }
        public LANBEFENDT433 lanbefen { get; protected set; }
        public ICCQueue queue { get; protected set; }
        public ICCFlow flow { get; protected set; }

        public string cbcaddress {get; protected set; }
        public int cbport {get; protected set; }
        public int sendexpiration {get; protected set; }

        /// <summary>
        /// The config argument is not read. Both DLL paths are fixed under the Dll folder beside
        /// the entry assembly.
        /// </summary>
        public ICCModuleMIBC(JObject config)
        {
            this.notifyIcon = null;

            string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            this.extendedConfigPath = $@"{dir}\Config\Modules\mibc.json";
            this.pathToDll_pmtg = $@"{dir}\Dll\pmtg.dll";
            this.pathToDll_lanbefen = $@"{dir}\Dll\lanbefen.dll";
            this.server = null;
            this.icaserver = null;
        }

        public override void Load()
        {
            StreamReader sr = new StreamReader(this.extendedConfigPath);
            string jsonconfig = sr.ReadToEnd();
            sr.Close();

            this.extendedConfig = JsonConvert.DeserializeObject<JObject>(jsonconfig);

            // These three keys are required. A missing section yields null, and the next index or
            // cast throws before anything is created.
            cbcaddress = (string)this.extendedConfig["cbc"]["address"];
            cbport = (int)this.extendedConfig["cbc"]["port"];
            sendexpiration = (int)this.extendedConfig["parameters"]["sendexpiration"];

            EventLogHelper.DebugLogEvent(10, 8008, EventLogEntryType.Information, $"{cbcaddress}\r\n{JsonConvert.SerializeObject(extendedConfig)}");

            lanbefen = new LANBEFENDT433(pathToDll_lanbefen, cbcaddress, notifyIcon, bunker, sendexpiration, cbport);

            // Values are read as strings. ICCGERTECMIBCFlow.Run looks up its zero-padded nozzle
            // entry in bicosdic.
            foreach (KeyValuePair<string, JToken> kvp in (JObject)this.extendedConfig["bicos"])
            {
                lanbefen.bicosdic.Add(kvp.Key, (string)kvp.Value);
            }
            
            foreach (KeyValuePair<string, JToken> kvp in (JObject)this.extendedConfig["tipoDeCombustivel"])
            {
                lanbefen.tipoCombustivel.Add(kvp.Key, (string)kvp.Value);
            }
            
            foreach (KeyValuePair<string, JToken> kvp in (JObject)this.extendedConfig["nomeprodutos"])
            {
                lanbefen.produtoCombustivel.Add(kvp.Key, (string)kvp.Value);
            }
            foreach (KeyValuePair<string, JToken> kvp in (JObject)this.extendedConfig["biconapista"])
            {
                lanbefen.bicoNaPista.Add(kvp.Key, (string)kvp.Value);
            }
            

            EventLogHelper.DebugLogEvent(10, 8002, EventLogEntryType.Information, JsonConvert.SerializeObject(lanbefen.bicosdic));
            // Logs what keys "10" and "12" map to, so the loaded nozzle map can be checked in the
            // event log.
            EventLogHelper.DebugLogEvent(10, 8002, EventLogEntryType.Information, ObjectUtil.DicTransform("10", lanbefen.bicosdic));
            EventLogHelper.DebugLogEvent(10, 8002, EventLogEntryType.Information, ObjectUtil.DicTransform("12", lanbefen.bicosdic));

            // The queue is built around this flow and started before the controller.
            flow = new ICCGERTECFlow(lanbefen, "MIBC_", "C:\\LinkerMIBC");
            flow.bunker = bunker;
            queue = new ICCQueue("mibc", flow);
            queue.Start();

            lanbefen.Start();

            // Receives the same controller and queue as the flow.
            server = new MIBCTerminalServer(pathToDll_pmtg, lanbefen, queue);

            server.bunker = bunker;
            // Both settings are optional and are assigned before Start. They default to the
            // Windows temp folder and "MIBC_".
            server.savedsalesdir = (extendedConfig.ContainsKey("parameters") && extendedConfig["parameters"] != null && ((JObject)extendedConfig["parameters"]).ContainsKey("savedsalesdir") && extendedConfig["parameters"]["savedsalesdir"] != null) ? (string)extendedConfig["parameters"]["savedsalesdir"] : "C:\\Windows\\Temp";
            server.savedsalesprefix = (extendedConfig.ContainsKey("parameters") && extendedConfig["parameters"] != null && ((JObject)extendedConfig["parameters"]).ContainsKey("savedsalesprefix") && extendedConfig["parameters"]["savedsalesprefix"] != null) ? (string)extendedConfig["parameters"]["savedsalesprefix"] : "MIBC_";
            server.Start();

            // Listens on every local interface at port 4545. The port is fixed in code and not
            // read from the config.
            icaserver = new ICCClientAndroidServer("0.0.0.0", 4545);
            icaserver.lanbefen = lanbefen;
            icaserver.Start();

        }

        /// <summary>
        /// Unload without force, then a full Load.
        /// </summary>
        public override void Reload()
        {
            Unload(false);
            Load();
        }

        /// <summary>
        /// Stops the flow, the controller, the terminal server and the Android server, so a Load
        /// after it can start them again.
        /// </summary>
        public override void Unload(bool force = false)
        {
            flow.Abort();

            // The force flag reaches only the Android server. The controller is always stopped
            // with true.
            lanbefen.Stop(true);
            server.Stop();
            icaserver.Stop(force);
        }

    }

}
