using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FidelidadeStub;
using ICCClient;
using ICCLib;
using MySql.Data.MySqlClient;
using SysaTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer(typeof(Tests.ReloadLast))]

namespace Tests
{
    /// <summary>
    /// What the tests share: the loyalty stand-in on the port of config_bunker.json, a working
    /// folder (the program's relative Linker folders live there) and one running FormMain.
    /// </summary>
    public static class Env
    {
        public static readonly string Bin = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        public static readonly string Dll = Path.Combine(Bin, "Dll");
        public static FidelidadeServer Stub { get; private set; }
        private static FormMain form;

        static Env()
        {
            string work = Path.Combine(Bin, "Work");
            if (Directory.Exists(work))
                Directory.Delete(work, true);
            string run = Path.Combine(Bin, "run");
            if (Directory.Exists(run))
                Directory.Delete(run, true);
            foreach (string dir in new[] { "txt", "clientes", "xml", "nfe", "estorno", "processados", "erros", "mibc" })
                Directory.CreateDirectory(Path.Combine(run, "Linker", dir));
            Environment.CurrentDirectory = run;
            Directory.CreateDirectory(work);
            // A sale left in the main queue's store by a previous run, for FormMain to send at start.
            File.WriteAllText(Path.Combine(work, "work.queue.main.json"),
                "[{\"format\":\"xml/venda\",\"FilePath\":null,\"Source\":\"<venda><id_venda>Q-1</id_venda><cartao></cartao><valortotal>5.00</valortotal><items /></venda>\"}]");
            // Sales an earlier run left in the point-of-sale stand-in (stubs/pdv) would reach the
            // program's own MIDB monitor at start.
            ClearPdv();
            Stub = new FidelidadeServer(8085);
            Stub.Start();
        }

        public static void Init() { }

        public static void ClearPdv()
        {
            using (var connection = new MySqlConnection("server=127.0.0.1;user id=icc;password=icc;database=pdv"))
            {
                connection.Open();
                new MySqlCommand("DELETE FROM clientes; DELETE FROM orcament; DELETE FROM cesta_entrega;", connection).ExecuteNonQuery();
            }
        }

        public static LanriTec Bunker(int port = 8085)
        {
            LanriTec bunker = new LanriTec($"http://127.0.0.1:{port}/fidelidade", false, false, 1000000);
            bunker.Login("usuario.teste", "teste", "1", "9", "1234", "1", "OPERADOR");
            return bunker;
        }

        /// <summary>
        /// Registers a consumer in the stand-in through the program's own client.
        /// </summary>
        public static void Register(string cpf, string cartao, string nome)
        {
            Bunker().AtualizaCadastro("fase1", new SysaTo.LanriTecSOAPService2.acao_cadastro { cpf = cpf, cartao = cartao, nome = nome });
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// The program's main window, started once as Program.Main does, on its own UI thread.
        /// </summary>
        public static FormMain Form
        {
            get
            {
                if (form == null)
                {
                    Thread ui = new Thread(() =>
                    {
                        form = new FormMain();
                        Application.Run(form);
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    Assert.True(WaitFor(() => form != null && ICCModule.modules.ContainsKey("midb") && form.queue != null));
                }
                return form;
            }
        }

        public static void OnUI(Action action)
        {
            Form.Invoke(action);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }
    }
}

namespace Tests
{
    /// <summary>
    /// Runs the collection that reloads every module (settings "Aplicar") and rebuilds FormMain
    /// last, after the tests that use the modules as loaded at start.
    /// </summary>
    public class ReloadLast : Xunit.v3.ITestCollectionOrderer
    {
        public System.Collections.Generic.IReadOnlyCollection<TTestCollection> OrderTestCollections<TTestCollection>(System.Collections.Generic.IReadOnlyCollection<TTestCollection> testCollections)
            where TTestCollection : notnull, Xunit.Sdk.ITestCollection
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(testCollections, c => c.TestCollectionDisplayName.Contains("Reload") ? c.TestCollectionDisplayName : ""));
        }
    }
}
