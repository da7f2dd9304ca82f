using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// The concentrator of mibc.json (127.0.0.1:1771): the controller's native stand-in connects
    /// to it and reads one sale record per line.
    /// </summary>
    public static class Concentrator
    {
        private static TcpListener listener;
        private static TcpClient client;

        public static void Feed(string record)
        {
            // The listener is created on the first Feed and kept for the rest of the run, so later
            // calls reuse it.
            if (listener == null)
            {
                listener = new TcpListener(IPAddress.Loopback, 1771);
                listener.Start();
            }
            // The controller connects again after a reload: the newest connection is the one read.
            Env.WaitFor(() => client != null || listener.Pending());
            // Accepting every pending connection in turn leaves client on the last one accepted.
            while (listener.Pending())
                client = listener.AcceptTcpClient();
            byte[] bytes = Encoding.ASCII.GetBytes(record + "\n");
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        public static string Record(int bico, DateTime tempo, string id, double total = 123.80)
        {
            // Record(2, t, "A1") gives "2;" followed by t as yyyy-MM-dd HH:mm:ss, then
            // ";20.000;6.190;123.8;A1". The invariant culture keeps a decimal point whatever the
            // machine's locale.
            return $"{bico};{tempo:yyyy-MM-dd HH:mm:ss};20.000;6.190;{total.ToString(System.Globalization.CultureInfo.InvariantCulture)};{id}";
        }
    }

    /// <summary>
    /// An attendant at an MT720 terminal of the terminal stand-in: reads the screen, types keys.
    /// </summary>
    public class Terminal : IDisposable
    {
        private readonly TcpClient client;
        private readonly StringBuilder screen = new StringBuilder();
        /// <summary>
        /// Offset in screen just past the last text that Sees matched. Later searches start here,
        /// so the same text must appear again to match a second time.
        /// </summary>
        private int seen;

        public Terminal(int port = 6550)
        {
            client = new TcpClient("127.0.0.1", port);
            new Thread(() =>
            {
                byte[] buf = new byte[4096];
                int n;
                try
                {
                    // Read returns 0 when the peer closes, which ends the loop. An exception after
                    // Dispose closes the socket is caught, so the thread simply ends.
                    while ((n = client.GetStream().Read(buf, 0, buf.Length)) > 0)
                        lock (screen) screen.Append(Encoding.UTF8.GetString(buf, 0, n));
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Waits until text shows after what was already seen, and moves past it.
        /// </summary>
        public bool Sees(string text, int milliseconds = 30000)
        {
            return Env.WaitFor(() =>
            {
                lock (screen)
                {
                    int at = screen.ToString().IndexOf(text, seen, StringComparison.Ordinal);
                    if (at < 0) return false;
                    seen = at + text.Length;
                    return true;
                }
            }, milliseconds);
        }

        public void Type(string keys)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(keys);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            client.Close();
        }
    }

    /// <summary>
    /// An Android client of ICCClientAndroidServer: length-prefixed JSON both ways.
    /// </summary>
    public class AndroidClient : IDisposable
    {
        private readonly TcpClient client;

        public AndroidClient(int port)
        {
            client = new TcpClient("127.0.0.1", port);
        }

        public JObject Receive()
        {
            string size = "";
            // The size is read one byte at a time up to the newline, so a header of "42\n" gives a
            // 42-byte body.
            for (int b = client.GetStream().ReadByte(); b != '\n'; b = client.GetStream().ReadByte())
                size += (char)b;
            byte[] buf = new byte[int.Parse(size)];
            int read = 0;
            // Read may return fewer bytes than asked for, so this loops until the whole body is
            // in.
            while (read < buf.Length)
                read += client.GetStream().Read(buf, read, buf.Length - read);
            return JObject.Parse(Encoding.UTF8.GetString(buf));
        }

        public void Answer(object answer)
        {
            byte[] body = Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(answer));
            // The header gives the byte count of the encoded body, not the character count of the
            // JSON.
            byte[] header = Encoding.ASCII.GetBytes($"{body.Length}\n");
            client.GetStream().Write(header, 0, header.Length);
            client.GetStream().Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
