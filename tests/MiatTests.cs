using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MIAT folder jobs: a file dropped in a watched folder goes through the queue, FormMain and
    /// the sale wizard to the loyalty service, then the instance's post or error action runs.
    /// </summary>
    public class MiatTests
    {
        public MiatTests() { Env.Init(); }

        private static string Drop(string folder, string name, string content)
        {
            File.WriteAllText(Path.Combine("Linker", folder, name + ".tmp"), content);
            File.Move(Path.Combine("Linker", folder, name + ".tmp"), Path.Combine("Linker", folder, name));
            return name;
        }

        private static bool Moved(string folder, string name)
        {
            return Env.WaitFor(() => Directory.GetFiles(Path.Combine("Linker", folder)).Any(f => f.EndsWith("_" + name)));
        }

        [Fact]
        public void TextSaleIsSentAndMoved()
        {
            var form = Env.Form;
            Env.Register("52998224725", "8001", "Ana");
            Drop("txt", "T-100.txt", "V;8001;2026-12-14;10:00:00;42.50;DINHEIRO\nI;1;GASOLINA;5.000;8.50\n");
            Assert.True(Moved("processados", "T-100.txt"));
            Assert.Equal(42, Env.Stub.sales["T-100"].points);
        }
    }
}
