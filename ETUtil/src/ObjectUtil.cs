using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace ETUtil
{
    /// <summary>
    /// Settings shared by the parts (read from config_icclib.json by FormMain) and small helpers.
    /// </summary>
    public static class ObjectUtil
    {
        public static int decimalprecision = 3;
        public static bool active_popup = false;
        public static int delay_midb = -1;
        public static bool active_debug_dir = false;
        public static bool active_delivery_big = false;
        public static string dir_data_json_ticket_big = "";
        public static bool ativatoten = false;

        private static readonly object ticketlock = new object();

        /// <summary>
        /// Checks a Brazilian CPF: 11 digits (dots and dash allowed), not all equal, with both
        /// check digits right.
        /// </summary>
        public static bool isCPF(string cpf, bool log = true)
        {
            string digits = (cpf ?? "").Trim().Replace(".", "").Replace("-", "");
            bool valid = digits.Length == 11 && digits.All(char.IsDigit) && digits.Distinct().Count() > 1
                && digits[9] - '0' == CheckDigit(digits, 9) && digits[10] - '0' == CheckDigit(digits, 10);
            if (log && !valid)
                EventLogHelper.DebugLogEvent(5, 17251, EventLogEntryType.Information, $"CPF INVALIDO - {cpf}");
            return valid;
        }

        private static int CheckDigit(string digits, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
                sum += (digits[i] - '0') * (count + 1 - i);
            int rest = sum % 11;
            return rest < 2 ? 0 : 11 - rest;
        }

        /// <summary>
        /// The value mapped to key, or the key itself when the map has no entry for it.
        /// </summary>
        public static string DicTransform(string key, Dictionary<string, string> dic)
        {
            string value;
            if (key != null && dic != null && dic.TryGetValue(key, out value))
                return value;
            return key;
        }

        /// <summary>
        /// True when the sale numlanc of this CPF already got its offer ticket.
        /// </summary>
        public static bool verifyTicketForCPF(string cpf, long numlanc)
        {
            lock (ticketlock)
            {
                return ReadTickets().Contains($"{cpf}:{numlanc}");
            }
        }

        /// <summary>
        /// Records that the sale numlanc of this CPF got its offer ticket.
        /// </summary>
        public static void writeTicketForCPF(string cpf, long numlanc)
        {
            lock (ticketlock)
            {
                List<string> tickets = ReadTickets();
                tickets.Add($"{cpf}:{numlanc}");
                File.WriteAllText(TicketFilePath(), JsonConvert.SerializeObject(tickets, Formatting.Indented));
            }
        }

        private static List<string> ReadTickets()
        {
            string path = TicketFilePath();
            if (!File.Exists(path))
                return new List<string>();
            return JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(path)) ?? new List<string>();
        }

        private static string TicketFilePath()
        {
            string dir = dir_data_json_ticket_big;
            if (string.IsNullOrEmpty(dir))
                dir = $@"{Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)}\Work";
            Directory.CreateDirectory(dir);
            return $@"{dir}\ticket.cpf.json";
        }
    }
}
