/*
 * Module that runs a LinkerDBMonitor built from the "db" and "parameters" sections of
 * Config\Modules\midb.json in the entry assembly's folder. The monitor also receives the shared
 * bunker and the offer-ticket device. Reload is Unload followed by Load, and Unload aborts the
 * monitor currently held in the field.
 */
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Xml.XPath;

using System.Threading;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using ICCLib.MIAT;
using ETUtil;
using SaleDBConnector;
using System.Threading.Tasks;

namespace ICCLib
{   
    public class ICCModuleMIDB : ICCModule
    {
        public JObject extendedConfig { get; protected set; }
        public string extendedConfigPath { get; protected set; }

        public LinkerDBMonitor monitor {get; protected set; }
        public string dbserver { get; protected set; }
        public string dbname { get; protected set; }
        public string dbusername { get; protected set; }
        public string dbpassword { get; protected set; }
        public int interval { get; protected set; }
        public int terminal { get; protected set; }
        public bool processvendas { get; protected set; }
        public bool processclientes { get; protected set; }
        public int idcaixa { get; protected set; }

        /// <summary>
        /// The config argument is not read. Every setting comes from the extended file at Load.
        /// </summary>
        public ICCModuleMIDB(JObject config)
        {
            this.notifyIcon = null;

            string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            this.extendedConfigPath = $@"{dir}\Config\Modules\midb.json";
        }

        public override void Load()
        {
            StreamReader sr = new StreamReader(this.extendedConfigPath);
            string jsonconfig = sr.ReadToEnd();
            sr.Close();

            this.extendedConfig = JsonConvert.DeserializeObject<JObject>(jsonconfig);

            // All nine keys are required. A missing one throws on its cast or nested index, so the
            // monitor is built only after every value has been read.
            dbserver = (string)this.extendedConfig["db"]["server"];
            dbname = (string)this.extendedConfig["db"]["database"];
            dbusername = (string)this.extendedConfig["db"]["username"];
            dbpassword = (string)this.extendedConfig["db"]["password"];
            interval = (int)this.extendedConfig["parameters"]["interval"];
            terminal = (int)this.extendedConfig["parameters"]["terminal"];
            // The JSON keys monitoravendas and monitoraclientes feed processvendas and
            // processclientes. The constructor takes the clients flag before the sales flag.
            processvendas = (bool)this.extendedConfig["parameters"]["monitoravendas"];
            processclientes = (bool)this.extendedConfig["parameters"]["monitoraclientes"];
            idcaixa = (int)this.extendedConfig["parameters"]["id_caixa"];
            monitor = new LinkerDBMonitor(dbserver, dbname, dbusername, dbpassword, interval, terminal, processclientes, processvendas, bunker, idcaixa);
            // Set after construction and before the delayed Start.
            monitor.tdodevice = tdodevice;
            // Delays the monitor start by five seconds on a background task, so Load returns
            // before polling begins. A monitor that a Reload replaced meanwhile is not started.
            LinkerDBMonitor loaded = monitor;
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(5000);
                if (monitor == loaded)
                    loaded.Start();
            });

        }

        public override void Reload()
        {
            Unload(false);
            Load();
        }

        /// <summary>
        /// Within five seconds of a Load, this aborts a monitor that has not started yet. The
        /// pending task still starts that monitor unless a new Load has replaced the field first.
        /// </summary>
        public override void Unload(bool force = false)
        {
            monitor.Abort();
        }

    }

}
