using System.IO;
using System.Reflection;

namespace ICCLib
{
    public partial class ICCGERTECMIBCFlow
    {
        /// <summary>
        /// Text of Templates\sale.xml beside the entry assembly, the sale layout the flow fills.
        /// </summary>
        public string saletemplate { get; } = File.ReadAllText($@"{Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)}\Templates\sale.xml");
    }
}
