/*
 * Declares ICCModuleConfig, which has only an empty constructor.
 */
using ICCLib.MIAT;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace ICCLib
{
    public class ICCModuleConfig
    {
        public ICCModuleConfig()
        {
        }
    }
}
