/*
 * Represents one unit of work for ICCQueue: a format tag, an optional source path and file name,
 * the content as a parsed XmlDocument and/or raw text, an optional UI device, and two callbacks.
 * The constructors come in two families. The XmlDocument ones take a given document or load one
 * from the path; the string ones take given text or read it from the path, then parse it as XML
 * when the format is XML-like. ExecuteAction and ExecuteErrorAction pass the item itself to the
 * stored callback, which ICCQueue.Run calls after the flow returns.
 */
using System;
using ETUtil;
using System.Xml;



namespace ICCLib
{
    public class ICCQueueItem
    {

        /// <summary>
        /// The format is fixed to "xml". A supplied document wins over the path and leaves FilePath
        /// null; FilePath is set only when the path is used, and a load failure throws out of the
        /// constructor. If both are null, the item has no XmlDoc.
        /// </summary>
        public ICCQueueItem(string filepath, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            this.device = device;
            format = "xml"; 
            this.action = action;
            this.erroraction = erroraction;
            if (filepath != null)
            {
                if (xmldoc == null)
                {
                    FilePath = filepath;
                    XmlDoc = new XmlDocument();
                    XmlDoc.Load(FilePath);
                }
                else
                {
                    XmlDoc = xmldoc;
                }
            }
            else
            {
                XmlDoc = xmldoc;
            }
        }

        public ICCQueueItem(string format, string filepath, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            this.device = device;
            this.format = format;
            this.action = action;
            this.erroraction = erroraction;
            if (filepath != null)
            {
                if (xmldoc == null)
                {
                    FilePath = filepath;
                    XmlDoc = new XmlDocument();
                    XmlDoc.Load(FilePath);
                }
                else
                {
                    XmlDoc = xmldoc;
                }
            }
            else
            {
                XmlDoc = xmldoc;
            }
        }

        /// <summary>
        /// Same as the overload above, plus a fileName that is stored as given and never derived
        /// from filepath.
        /// </summary>
        public ICCQueueItem(string format, string filepath, string filename, XmlDocument xmldoc, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            this.device = device;
            this.format = format;
            this.action = action;
            this.erroraction = erroraction;
            this.fileName = filename;
            if (filepath != null)
            {
                if (xmldoc == null)
                {
                    FilePath = filepath;
                    XmlDoc = new XmlDocument();
                    XmlDoc.Load(FilePath);
                }
                else
                {
                    XmlDoc = xmldoc;
                }
            }
            else
            {
                XmlDoc = xmldoc;
            }
        }

        /// <summary>
        /// A failed file read is logged and swallowed, so FilePath is already set while RawSource
        /// stays null. As with the XML overloads, FilePath is set only when the text came from the
        /// file.
        /// </summary>
        public ICCQueueItem(string format, string filepath, string RawSource, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            this.format = format;
            this.device = device;
            this.action = action;
            this.erroraction = erroraction;
            if (filepath != null)
            {
                if (RawSource == null)
                {
                    try
                    {
                        EventLogHelper.LogEvent(450, System.Diagnostics.EventLogEntryType.Information, filepath);
                        FilePath = filepath;
                        this.RawSource = System.IO.File.ReadAllText(filepath);
                        TxtLog.Debug($"json:,{this.RawSource}");
                    }
                    catch (Exception ex)
                    {
                        EventLogHelper.LogEvent(191, System.Diagnostics.EventLogEntryType.Information, $"MIAT READ FILE ERROR: {ex.Message}\r\n{ex.StackTrace}");
                    }
                }
                else
                {
                    this.RawSource = RawSource;
                }
            }
            else
            {
                this.RawSource = RawSource;
            }
            // Decides which items also get an XmlDoc: the formats "xml" and "ret", or the prefixes
            // "xml/", "ret/" and "xmll/". "xmll/venda" matches only through "xmll/", "xmlx"
            // matches nothing, and a "txt/..." item keeps XmlDoc null. A null format throws here,
            // and a parse error from LoadXml is not caught.
            if (format == "xml" || format.StartsWith("xml/") || format == "ret" || format.StartsWith("ret/") || format.StartsWith("xmll/"))
            {
                XmlDoc = new XmlDocument();
                XmlDoc.LoadXml(this.RawSource);
            }
        }

        /// <summary>
        /// Same as the overload above, plus fileName; LinkerMonitor passes the file name without
        /// ".txt" here for two of its text formats.
        /// </summary>
        public ICCQueueItem(string format, string filepath, string filename, string RawSource, ICCFlowUIDevice device, ICCQueueAction action = null, ICCQueueAction erroraction = null)
        {
            this.format = format;
            this.device = device;
            this.action = action;
            this.erroraction = erroraction;
            this.fileName = filename;

            if (filepath != null)
            {
                if (RawSource == null)
                {
                    try
                    {
                        EventLogHelper.LogEvent(450, System.Diagnostics.EventLogEntryType.Information, filepath);
                        FilePath = filepath;
                        this.RawSource = System.IO.File.ReadAllText(filepath);
                        TxtLog.Debug($"json:,{this.RawSource}");
                    }
                    catch (Exception ex)
                    {
                        EventLogHelper.LogEvent(191, System.Diagnostics.EventLogEntryType.Information, $"MIAT READ FILE ERROR: {ex.Message}\r\n{ex.StackTrace}");
                    }
                }
                else
                {
                    this.RawSource = RawSource;
                }
            }
            else
            {
                this.RawSource = RawSource;
            }
            if (format == "xml" || format.StartsWith("xml/") || format == "ret" || format.StartsWith("ret/") || format.StartsWith("xmll/"))
            {
                XmlDoc = new XmlDocument();
                XmlDoc.LoadXml(this.RawSource);
            }
        }

        /// <summary>
        /// Does nothing when action is null, so callers need not check first; ICCQueue.Run still
        /// checks before calling.
        /// </summary>
        public void ExecuteAction()
        {
            if (action != null)
            {
                action.Execute(this);
            }
        }

        public void ExecuteErrorAction()
        {
            if (erroraction != null)
            {
                erroraction.Execute(this);
            }
        }

        public string format { get; set; }

        public string FilePath { get; set; }

        public XmlDocument XmlDoc { get; set; }

        public string RawSource { get; set; }

        public ICCFlowUIDevice device { get; set; }

        public ICCQueueAction action { get; set; }

        public ICCQueueAction erroraction { get; set; }

        public string fileName { get; set; }
    }
}
