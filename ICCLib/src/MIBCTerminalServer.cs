/*
 * Gives each connected terminal its own processing pipeline. When the base server asks for a
 * terminal flow, it creates a per-terminal flow and a started ICCQueue that feeds it, then returns
 * a terminal flow that is handed that queue. When the terminal goes away, that queue is stopped
 * and both slots are cleared. Slots live in 255-entry arrays indexed by terminal.ID, so IDs must
 * run from 0 to 254.
 */
using JalroLio;
using ETUtil;
using SysaTo;
using Newtonsoft.Json;

namespace ICCLib
{
    public class MIBCTerminalServer : ValroDor.GERTECMT720Server
    {
        public JalroLio.LANBEFENDT433 lanbefen
        {
            get;
            protected set;
        }

        public ICCQueue queue
        {
            get;
            protected set;
        }

        public ICCQueue[] terminaliccqueues
        {
            get;
            protected set;
        }

        public ICCFlow[] terminaliccflows
        {
            get;
            protected set;
        }

        public string savedsalesdir
        {
            get;set;
        }

        public string savedsalesprefix
        {
            get;set;
        }

        public SysaTo.LanriTec bunker { get; set; }

        public MIBCTerminalServer(string pathToDll, JalroLio.LANBEFENDT433 lanbefen, ICCQueue queue = null) : base(pathToDll)
        {
            this.lanbefen = lanbefen;
            this.queue = queue;
            this.savedsalesdir = @"C:\Windows\Temp";
            this.savedsalesprefix = "MIBC_";

            terminaliccqueues = new ICCQueue[255];
            terminaliccflows = new ICCFlow[255];

            for (int i = 0; i < 255; i++)
            {
                terminaliccqueues[i] = null;
                terminaliccflows[i] = null;                
            }
        }

        public override ValroDor.GERTECMT720Flow CreateTerminalFlow(ValroDor.GERTECMT720 terminal)
        {
            terminaliccflows[terminal.ID] = new ICCGERTECFlow(lanbefen, savedsalesprefix, savedsalesdir);
            // bunker is copied when the terminal connects, so it must be set before then; later
            // assignments do not reach existing flows.
            terminaliccflows[terminal.ID].bunker = bunker;
            // The queue is named mibc.<ID>, so each terminal has its own store file; it starts
            // empty, and its first save replaces anything left in that file.
            terminaliccqueues[terminal.ID] = new ICCQueue($"mibc.{terminal.ID}", terminaliccflows[terminal.ID]);
            terminaliccqueues[terminal.ID].Start();
            return new ICCGERTECMIBCFlow(terminal, lanbefen, terminaliccqueues[terminal.ID]);
        }

        public override bool DestroyTerminalFlow(ValroDor.GERTECMT720 terminal)
        {
            terminaliccqueues[terminal.ID].Stop();
            terminaliccqueues[terminal.ID] = null;

            terminaliccflows[terminal.ID] = null;
            return true;
        }
    }
}
