/*
 * Abstract base for pluggable modules, plus the static logic that loads them. LoadModules reads
 * Config\config_icclib.json from the executing assembly's folder and applies optional global
 * settings to static fields of helper classes. It then builds each enabled entry of the "modules"
 * section, registers it by name in the static modules map and calls its Load. ReloadModules,
 * ReloadModule and UnloadModules act on that map, so they reach only modules that LoadModules
 * registered. stbunker and sttdodevice must be set before LoadModules, because their values are
 * copied into each module as it is built.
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

using ETUtil;

using ICCLibExtra;
using SysaTo;

namespace ICCLib
{
    public abstract class ICCModule
    {
        /// <summary>
        /// Keyed by config name. Add throws on a duplicate key, so a second LoadModules call fails
        /// at the first name already in this map.
        /// </summary>
        public static Dictionary<string, ICCModule> modules = new Dictionary<string, ICCModule>();
        /// <summary>
        /// Top-level JSON sections by name. Each value must be a JSON object for the
        /// deserialization to succeed.
        /// </summary>
        public static Dictionary<string, JObject> config { get; protected set; }
        public static NotifyIcon stnotifyIcon { get; set; }
        public static TicketDeOfertaDevice sttdodevice { get; set; }

        public NotifyIcon notifyIcon { get; set; }
        public LanriTec bunker { get; set; }
        public TicketDeOfertaDevice tdodevice { get; set; }

        public static LanriTec stbunker { get; set; }

        protected ICCModule()
        {

        }
        public static List<ICCModule> LoadModules(NotifyIcon notifyIcon = null)
        {
            stnotifyIcon = notifyIcon;

            // The path comes from the executing assembly's folder, while each module builds its
            // own path from the entry assembly's folder. A missing file makes the StreamReader
            // throw.
            StreamReader sr = new StreamReader($@"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\Config\config_icclib.json");
            string jsonconfig = sr.ReadToEnd();
            sr.Close();

            config = JsonConvert.DeserializeObject<Dictionary<string, JObject>>(jsonconfig);

            EventLogHelper.LogEvent(600, EventLogEntryType.Information, "Config:\n" + JsonConvert.SerializeObject(config));

            // Each setting is first set to its default and then overridden only when present. A
            // setting removed from the file therefore falls back to precision 3, debug level 100,
            // or -1 for either queue threshold. A present value that is not numeric makes the int
            // cast throw.
            ObjectUtil.decimalprecision = 3;
            if (config.ContainsKey("settings") && config["settings"] != null && config["settings"].ContainsKey("decimalprecision") && config["settings"]["decimalprecision"] != null)
            {
                ObjectUtil.decimalprecision = (int)config["settings"]["decimalprecision"];
            }

            EventLogHelper.debuglevel = 100;
            if (config.ContainsKey("settings") && config["settings"] != null && config["settings"].ContainsKey("debuglevel") && config["settings"]["debuglevel"] != null)
            {
                EventLogHelper.debuglevel = (int)config["settings"]["debuglevel"];
            }

            ICCQueue.stlengthcondition_suspend = -1;
            if (config.ContainsKey("settings") && config["settings"] != null && config["settings"].ContainsKey("queue_lengthcondition_suspend") && config["settings"]["queue_lengthcondition_suspend"] != null)
            {
                ICCQueue.stlengthcondition_suspend = (int)config["settings"]["queue_lengthcondition_suspend"];
            }

            ICCQueue.stlengthcondition_resume = -1;
            if (config.ContainsKey("settings") && config["settings"] != null && config["settings"].ContainsKey("queue_lengthcondition_resume") && config["settings"]["queue_lengthcondition_resume"] != null)
            {
                ICCQueue.stlengthcondition_resume = (int)config["settings"]["queue_lengthcondition_resume"];
            }


            int loaded = 0;
            // config["modules"] must exist, and every entry needs an "enabled" value that casts to
            // bool, or the loop throws.
            foreach (var mdir in config["modules"])
            {
                if ((bool)config["modules"][mdir.Key]["enabled"])
                {
                    ICCModule module = null;
                    EventLogHelper.LogEvent(602, EventLogEntryType.Information, mdir.Key + ": " + JsonConvert.SerializeObject(mdir.Value));
                    // Each known name receives its own config object and the shared bunker, icon
                    // and device. Any other enabled name is logged as event 603, skipped and not
                    // counted.
                    switch (mdir.Key)
                    {
                        case "miat":
                            module = new ICCModuleMIAT((JObject)config["modules"]["miat"]);
                            module.bunker = stbunker;
                            module.notifyIcon = notifyIcon;
                            module.tdodevice = sttdodevice;
                            break;
                        case "mibc":
                            module = new ICCModuleMIBC((JObject)config["modules"]["mibc"]);
                            module.bunker = stbunker;
                            module.notifyIcon = notifyIcon;
                            module.tdodevice = sttdodevice;
                            break;
                        case "midb":
                            module = new ICCModuleMIDB((JObject)config["modules"]["midb"]);
                            module.bunker = stbunker;
                            module.notifyIcon = notifyIcon;
                            module.tdodevice = sttdodevice;
                            break;
                        default:
                            EventLogHelper.LogEvent(603, EventLogEntryType.Information, "MODULE NOT IMPLEMENTED\n" + mdir.Key + ": " + JsonConvert.SerializeObject(mdir.Value));
                            break;
                    }
                    if (module != null)
                    {
                        // Registered before Load runs, so if a module's Load throws, it stays in
                        // the map and the modules after it are never built.
                        ICCModule.modules.Add(mdir.Key, module);
                        module.Load();
                        loaded++;
                    }
                }
            }


            // Reports how many module Load calls returned. The method itself returns null, not a
            // list.
            doStNotify("Integrador iniciado", string.Format("{0} módulos carregados", loaded), 2000);
            return null;
        }

        public static void ReloadModules()
        {
            foreach (KeyValuePair<string, ICCModule> kvp in modules)
            {
                ICCModule module = kvp.Value;
                module.Reload();
            }
        }

        public static void ReloadModule(string modulename)
        {
            modules[modulename].Reload();
        }

        public static void UnloadModules(bool force = false)
        {
            foreach (KeyValuePair<string, ICCModule> kvp in modules)
            {
                ICCModule module = kvp.Value;
                module.Unload(force);
            }
        }

        /// <summary>
        /// Does nothing when notifyIcon is null. Otherwise it makes the icon visible and shows a
        /// balloon for timeout milliseconds.
        /// </summary>
        public void doNotify(string title, string text, int timeout = 1000)
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = true;
                notifyIcon.BalloonTipTitle = title;
                notifyIcon.BalloonTipText = text;
                notifyIcon.ShowBalloonTip(timeout);
            }
        }

        /// <summary>
        /// Same as doNotify, but uses the icon given to LoadModules.
        /// </summary>
        public static void doStNotify(string title, string text, int timeout = 1000)
        {
            if (stnotifyIcon != null)
            {
                stnotifyIcon.Visible = true;
                stnotifyIcon.BalloonTipTitle = title;
                stnotifyIcon.BalloonTipText = text;
                stnotifyIcon.ShowBalloonTip(timeout);
            }
        }

        /// <summary>
        /// LoadModules calls Load once, right after registering the module. UnloadModules passes
        /// its force flag through to Unload.
        /// </summary>
        public abstract void Load();
        public abstract void Reload();
        public abstract void Unload(bool force = false);
    }
}
