/*
 * Handles a queue item only by showing its format string in a modal message box.
 */
using ICCLib;
using System.Windows.Forms;

namespace ICCClient
{
	public class ICCClientFlowCustomer : ICCFlow
	{
		public FormMain mainform { get; protected set; }

		public ICCClientFlowCustomer(FormMain mainform)
		{
			this.mainform = mainform;
		}

		public override void Run(ICCQueueItem queueitem)
		{
			
			MessageBox.Show(queueitem.format);
		}
	}
}
