/*
 * Module that reads Config\Modules\miat.json from the entry assembly's folder and starts one
 * LinkerMonitor per enabled instance. For each instance it builds a post action and an on-error
 * action from the optional parameters.post.action and parameters.onerror.action objects, and
 * passes both to the monitor. The monitors list holds every monitor started. Reload stops and
 * clears them before loading again. Unload aborts them and waits two seconds, but leaves the list
 * as it is.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Xml.XPath;

using System.Diagnostics;
using System.Threading;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

using ICCLib.MIAT;
using ETUtil;


namespace ICCLib
{
    /// <summary>
    /// Wraps one LinkerMonitor. The parameterless constructor leaves it null.
    /// </summary>
    public class ICCModuleMIATInstance
    {
        public LinkerMonitor monitor { get; set; }
        public ICCModuleMIATInstance()
        {
            this.monitor = null;
        }
        public ICCModuleMIATInstance(LinkerMonitor monitor)
        {
            this.monitor = monitor;
        }
    }
    
    public class ICCModuleMIAT : ICCModule
    {
        public Dictionary<string, ICCModuleMIATInstance> instances { get; set; }
        public JObject extendedConfig {get; protected set;}
        public string extendedConfigPath { get; protected set; }
        public List<LinkerMonitor> monitors { get; protected set; }

        /// <summary>
        /// The config argument is not read, because settings come from the extended file at Load.
        /// notifyIcon is set to null here and assigned by LoadModules after construction.
        /// </summary>
        public ICCModuleMIAT(JObject config)
        {
            this.monitors = new List<LinkerMonitor>();
            this.notifyIcon = null;

            string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            this.extendedConfigPath = $@"{dir}\Config\Modules\miat.json";
            this.instances = new Dictionary<string, ICCModuleMIATInstance>();

        }

        public override void Load()
        {
            StreamReader sr = new StreamReader(this.extendedConfigPath);
            string jsonconfig = sr.ReadToEnd();
            sr.Close();

            this.extendedConfig = JsonConvert.DeserializeObject<JObject>(jsonconfig);

            

            // The extended config must contain an "instances" object. Each key names an instance
            // and is handed to that instance's monitor.
            foreach (var inst in (JObject)this.extendedConfig["instances"])
            {
                JObject instconfig = (JObject)inst.Value;
                // An instance without an "enabled" key counts as disabled.
                if (!instconfig.ContainsKey("enabled") || !(bool)instconfig["enabled"]) continue;

                ICCQueueAction postaction = new ICCQueueAction();
                
                // Each level is checked for presence and null before the casts, but a value that
                // is present and not a JSON object still makes its cast throw.
                if (
                    instconfig.ContainsKey("parameters") && instconfig["parameters"] != null 
                    && ((JObject)instconfig["parameters"]).ContainsKey("post") && instconfig["parameters"]["post"] != null
                    && ((JObject)instconfig["parameters"]["post"]).ContainsKey("action") && instconfig["parameters"]["post"]["action"] != null
                )
                {
                    EventLogHelper.LogEvent(11111, EventLogEntryType.Information, JsonConvert.SerializeObject(instconfig));
                    // A missing type defaults to "none" and a missing todir to empty. For example,
                    // action {"type":"move","todir":"done"} yields a move into the done folder.
                    postaction.type = ((JObject)instconfig["parameters"]["post"]["action"]).ContainsKey("type") ? (string)instconfig["parameters"]["post"]["action"]["type"] : "none";
                    postaction.todir = ((JObject)instconfig["parameters"]["post"]["action"]).ContainsKey("todir") ? (string)instconfig["parameters"]["post"]["action"]["todir"] : "";
                }
                else
                {
                    postaction.type = "none";
                    postaction.todir = "";
                }
                ICCQueueAction onerroraction = new ICCQueueAction();

                if (
                    instconfig.ContainsKey("parameters") && instconfig["parameters"] != null
                    && ((JObject)instconfig["parameters"]).ContainsKey("onerror") && instconfig["parameters"]["onerror"] != null
                    && ((JObject)instconfig["parameters"]["onerror"]).ContainsKey("action") && instconfig["parameters"]["onerror"]["action"] != null
                )
                {
                    onerroraction.type = ((JObject)instconfig["parameters"]["onerror"]["action"]).ContainsKey("type") ? (string)instconfig["parameters"]["onerror"]["action"]["type"] : "none";
                    onerroraction.todir = ((JObject)instconfig["parameters"]["onerror"]["action"]).ContainsKey("todir") ? (string)instconfig["parameters"]["onerror"]["action"]["todir"] : "";
                }
                else
                {
                    onerroraction.type = "none";
                    onerroraction.todir = "";
                }

                // Each monitor starts right after it is built, so if a later instance throws, the
                // earlier monitors keep running and remain in the list.
                LinkerMonitor linkermonitor = new LinkerMonitor(instconfig, inst.Key, notifyIcon, postaction, onerroraction);
                this.monitors.Add(linkermonitor);
                linkermonitor.Start();
            }
        }

        /// <summary>
        /// Uses Stop here where Unload uses Abort. The list is emptied so that it holds only the
        /// monitors the following Load starts.
        /// </summary>
        public override void Reload()
        {
            foreach (LinkerMonitor linkermonitor in this.monitors)
            {
                linkermonitor.Stop();
            }
            this.monitors.Clear();

            Load();
        }

        public override void Unload(bool force = false)
        {
            foreach (LinkerMonitor linkermonitor in this.monitors)
            {
                linkermonitor.Abort();
            }
            // Unload returns only after a fixed two-second pause following the abort calls.
            Thread.Sleep(2000);
        }



    }
}
