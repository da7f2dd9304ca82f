/*
 * Sends each queue item on by its format string. For the listed formats, the item goes to the main
 * form's flow and the code waits for that flow to finish. A non-zero result or an exception is
 * logged to the event log and turned into the propagate code. An empty format sets resultcode to
 * 0.
 */
using System;
using ICCLib;
using System.Windows.Forms;
using System.Diagnostics;
using ETUtil;

namespace ICCClient
{
	class ICCClientFlow : ICCFlow
	{
		public FormMain mainform { get; set; }

		public ICCClientFlow(FormMain mainform)
		{
			this.mainform = mainform;
		}

		public override void Run(ICCQueueItem queueitem)
		{
			switch (queueitem.format)
			{
				case "xml/venda":
				case "xml/nfe":
				case "xml/cliente":
				case "xmll/venda":
				case "ret/venda":
				case "ret/cliente":
				case "txt/arquivodevenda":
				case "txt/arquivodeclientes":
				case "txt/estornodevenda":

					{
						try
						{
							this.mainform.callFlow(queueitem);
							// joinFlow has to follow callFlow, because its return value is the
							// outcome of the flow that callFlow started. Anything other than 0 is
							// handled as a failure.
							resultcode = this.mainform.joinFlow();
							if (resultcode != 0)
							{
								resultcode = (int)MODULO_PROPAGACAO.PROPAGAR_QUEUEITEM;
								EventLogHelper.LogEvent(310005, EventLogEntryType.Error, "[MIAT] ERRO NO PROCESSAMENTO DO ARQUIVO " + (queueitem.FilePath != null ? queueitem.FilePath : "-") + ":\r\n" );
							}
						}
						catch(Exception exc)
						{
							resultcode = (int)MODULO_PROPAGACAO.PROPAGAR_QUEUEITEM;
							EventLogHelper.LogEvent(310003, EventLogEntryType.Error, "[MIAT] ERRO NO PROCESSAMENTO DO ARQUIVO " + (queueitem.FilePath != null ? queueitem.FilePath : "-") +  ":\r\nMensagem:" + exc.Message + "\r\nStack Trace:" + exc.StackTrace);
						}
					}
					break;
				case "":
					resultcode = 0;
					break;
				// Formats not listed here leave resultcode at whatever value it held before Run
				// was called.
				default:
					break;
			}
		}
	}
}
