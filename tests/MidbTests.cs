/*
 * Runs fresh LinkerDBMonitor instances against the POS database that the MIDB module's settings
 * point to. Rows are written straight into clientes, orcament and cesta_entrega, and the tests
 * then watch what reaches Env.Stub or a TicketDeOfertaDevice. The constructor stops the module's
 * own monitor and clears the database, so the only readers are the monitors a test starts through
 * Start. Dispose aborts those monitors and resets the static ObjectUtil mode flags that two tests
 * switch on.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETUtil;
using ICCLib;
using ICCLibExtra;
using MySql.Data.MySqlClient;
using SaleDBConnector;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The MIDB database monitor against the POS database stand-in in MariaDB (stubs/pdv) and the
    /// loyalty stand-in, with the settings of midb.json.
    /// </summary>
    public class MidbTests : IDisposable
    {
        /// <summary>
        /// Records each CPF the monitor reports, in order. It locks because the calls come from the
        /// monitor's thread while the test reads the list.
        /// </summary>
        private class Device : TicketDeOfertaDevice
        {
            public readonly List<string> cpfs = new List<string>();
            public void setTicketDeOfertaCPFSafe(string cpf, bool showticket = false) { lock (cpfs) cpfs.Add(cpf); }
        }

        private readonly ICCModuleMIDB midb;
        private readonly List<LinkerDBMonitor> monitors = new List<LinkerDBMonitor>();

        public MidbTests()
        {
            Env.Init();
            var form = Env.Form;
            midb = (ICCModuleMIDB)ICCModule.modules["midb"];
            // The program's own monitor polls the same tables every few seconds: it is stopped so
            // each test sees only the monitor it starts.
            Assert.True(Env.WaitFor(() => midb.monitor.thread != null));
            // Aborting before the thread exists would leave the module's monitor running, hence
            // the wait above.
            midb.monitor.Abort();
            Env.ClearPdv();
        }

        public void Dispose()
        {
            foreach (LinkerDBMonitor monitor in monitors)
                monitor.Abort();
            // These flags are static and shared with every other test, so they are reset even when
            // a test fails.
            ObjectUtil.ativatoten = false;
            ObjectUtil.active_delivery_big = false;
        }

        private void Sql(string sql)
        {
            // Opens a connection with the module's own database settings for each call, so rows
            // land in the tables the monitors read.
            using (var connection = new MySqlConnection($"server={midb.dbserver};user id={midb.dbusername};password={midb.dbpassword};database={midb.dbname}"))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        private LinkerDBMonitor Start(TicketDeOfertaDevice device)
        {
            // Built with the module's settings except the device and the bunker from Env. The
            // device is set before Start so it already receives reports from the first poll.
            var monitor = new LinkerDBMonitor(midb.dbserver, midb.dbname, midb.dbusername, midb.dbpassword, 500, midb.terminal,
                midb.processclientes, midb.processvendas, Env.Bunker(), midb.idcaixa);
            monitor.tdodevice = device;
            monitor.Start();
            // Kept so Dispose can abort it.
            monitors.Add(monitor);
            return monitor;
        }

        /// <summary>
        /// Inserts a customer registered a day ago and an order (orcament) for it with number
        /// numlanc, started now, with status "N" unless another is given.
        /// </summary>
        private void Sale(int id, long numlanc, string cpf, string status = "N")
        {
            Sql($"INSERT INTO clientes (clientes_id, cpf, nome, dtcadastro, apagado) VALUES ({id}, '{cpf}', 'Cliente {id}', NOW() - INTERVAL 1 DAY, 'N');" +
                $"INSERT INTO orcament (numlanc, clientes_id, data, hora, status, data_hora_inicio) VALUES ({numlanc}, {id}, CURDATE(), CURTIME(), '{status}', NOW());");
        }

        [Fact]
        public void NewCustomerReachesTheLoyaltyServiceWithTheMonitorsOverrides()
        {
            Start(new Device());
            // Waits before inserting so the rows are added while the monitor is already polling.
            Thread.Sleep(1500);
            Sql("INSERT INTO clientes (cpf, nome, sexo, dtcadastro, telefone2, email, apagado) VALUES ('13579246828', 'Beatriz', 'F', NOW(), '3333-4444', 'b@x', 'N');" +
                "INSERT INTO clientes (cpf, nome, sexo, dtcadastro, apagado) VALUES ('13579246820', 'Invalido', 'M', NOW(), 'N');" +
                "INSERT INTO clientes (cpf, nome, sexo, dtcadastro, apagado) VALUES ('86420975310', 'Caio', 'M', NOW(), 'N');");
            // Two of the three customers must be forwarded; the other is checked for after a
            // further wait.
            Assert.True(Env.WaitFor(() => Env.Stub.consumers.ContainsKey("13579246828") && Env.Stub.consumers.ContainsKey("86420975310")));
            var consumer = Env.Stub.consumers["13579246828"];
            Assert.Equal("13579246828", consumer.cartao);
            Assert.Equal("3333-4444", consumer.telcelular);
            // The monitor overrides the row's values: sexo 'F' goes out as "2", telefone2 as
            // telcelular, and the CPF as the card.
            Assert.Equal("2", consumer.sexo);
            Assert.Equal("Beatriz", consumer.nome);
            Thread.Sleep(1500);
            // After another poll period the third CPF has still not been forwarded, so it was
            // skipped and not just late.
            Assert.False(Env.Stub.consumers.ContainsKey("13579246820"));
        }

        [Fact]
        public void FinishedSaleShowsTheCustomersTicketOnce()
        {
            Env.Register("24681357928", "9101", "Daniel");
            Sale(1, 5001, "24681357928");
            // The form itself is the device here, so the check below reads the ticket address the
            // form was given.
            Start(Env.Form);
            Assert.True(Env.WaitFor(() => Env.Field<string>(Env.Form, "urlticketdeoferta")?.EndsWith("cpf=24681357928") == true));
            // ObjectUtil now records that this CPF's ticket was shown for sale 5001.
            Assert.True(ObjectUtil.verifyTicketForCPF("24681357928", 5001));

            var again = new Device();
            Start(again);
            // A new monitor reading the same finished sale must report nothing, so the
            // already-shown record is kept outside the monitor.
            Thread.Sleep(3000);
            Assert.Empty(again.cpfs);
        }

        [Fact]
        public void TotemModeTakesTheFinishedStatus()
        {
            // With ativatoten on, only the order with status "F" is reported. The "N" order, which
            // the other tests report, is ignored.
            ObjectUtil.ativatoten = true;
            Sale(1, 5101, "12345678909", "F");
            Sale(2, 5102, "98765432100", "N");
            var device = new Device();
            Start(device);
            Assert.True(Env.WaitFor(() => device.cpfs.Count > 0));
            // Waits one more poll after the first report, so a late second CPF would show up in
            // the list.
            Thread.Sleep(1500);
            Assert.Equal(new[] { "12345678909" }, device.cpfs);
        }

        [Fact]
        public void DeliveryModeTakesOnlySalesWithABasket()
        {
            // With active_delivery_big on, only an order whose numlanc appears in cesta_entrega as
            // numlanc_origem is reported.
            ObjectUtil.active_delivery_big = true;
            Sale(1, 5201, "11122233396");
            Sale(2, 5202, "44455566619");
            Sql("INSERT INTO cesta_entrega (numlanc_origem) VALUES (5202);");
            var device = new Device();
            Start(device);
            Assert.True(Env.WaitFor(() => device.cpfs.Count > 0));
            Thread.Sleep(1500);
            Assert.Equal(new[] { "44455566619" }, device.cpfs);
        }
    }
}
