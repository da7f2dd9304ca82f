/*
 * Applies one configured file action to a queue item's FilePath. "none" does nothing, "move" and
 * "copy" place the file in todir under a random prefixed name, and "delete" removes it. Any other
 * type, including the empty default, also does nothing. Each branch first checks that FilePath is
 * set and exists, so items without a file are skipped.
 */
using ETUtil;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Xml.XPath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SysaTo;
using JalroLio;
using System.Xml.Serialization;
using System.Windows.Forms;

using ICCLibExtra;

namespace ICCLib
{
    public class ICCQueueAction 
    {
        /// <summary>
        /// Matched case-sensitively in Execute against none, move, copy and delete.
        /// </summary>
        public string type { get; set; }
        public string todir { get; set; }
        public ICCQueueAction()
        {
            this.type = "";
            this.todir = "";
        }
        public void Execute(ICCQueueItem queueitem)
        {
            // The ten-digit random prefix lowers the chance of name clashes in todir. With todir
            // empty, the target is in the working directory.
            Random rand = new Random();
            switch (type)
            {
                case "none":

                    break;
                case "move":
                    if (queueitem.FilePath != null && queueitem.FilePath != "" && File.Exists(queueitem.FilePath))
                    {
                        FileInfo fileInfo = new FileInfo(queueitem.FilePath);
                        string fileName = fileInfo.Name;
                        // D10 pads the non-negative random int to ten digits. For example, 42 with
                        // sale.xml gives 0000000042_sale.xml.
                        string randomFileName = $"{rand.Next():D10}_{fileName}";
                        string destFileName = Path.Combine(todir, randomFileName);
                        // Throws if the target already exists or todir does not exist.
                        File.Move(queueitem.FilePath, destFileName);
                    }
                    break;
                case "copy":
                    if (queueitem.FilePath != null && queueitem.FilePath != "" && File.Exists(queueitem.FilePath))
                    {
                        FileInfo fileInfo = new FileInfo(queueitem.FilePath);
                        string fileName = fileInfo.Name;
                        string randomFileName = $"{rand.Next():D10}_{fileName}";
                        string destFileName = Path.Combine(todir, randomFileName);
                        // File.Copy without an overwrite flag throws when the target already
                        // exists.
                        File.Copy(queueitem.FilePath, destFileName);
                    }
                    break;
                case "delete":
                    if (queueitem.FilePath != null && queueitem.FilePath != "" && File.Exists(queueitem.FilePath))
                    {
                        File.Delete(queueitem.FilePath);
                    }
                    break;
                    
            }
            
        }
    }

}
