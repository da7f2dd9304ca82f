/*
 * Declares ICCLib, a class whose only member is an empty public constructor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Xml.XPath;

using System.Runtime.Remoting.Messaging;
using System.Net.Sockets;
using System.Windows.Forms;

using SysaTo;
using JalroLio;
using ETUtil;

using ICCLibExtra;

namespace ICCLib
{
    public class ICCLib
    {
        public ICCLib()
        {
        }

    }
}
