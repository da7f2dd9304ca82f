using System.Text;
using System.Threading;

namespace ValroDor
{
    /// <summary>
    /// One MT720 terminal, in the slot ID of the terminal server's library. Its keyboard ends a
    /// text with Enter (13); the cancel key (27) answers 9 to a choice.
    /// </summary>
    public class GERTECMT720
    {
        public const char KEY_ENTER = (char)13;
        public const char KEY_CANCEL = (char)27;

        public GERTECMT720Dynamic lib { get; protected set; }
        public int ID { get; protected set; }

        public GERTECMT720(GERTECMT720Dynamic lib, int ID)
        {
            this.lib = lib;
            this.ID = ID;
        }

        public void DisplayText(string line1, string line2)
        {
            lib.mt_formfeed(ID);
            lib.mt_dispstr(ID, line1);
            lib.mt_gotoxy(ID, 1, 0);
            lib.mt_dispstr(ID, line2);
        }

        /// <summary>
        /// The next key typed, or KEY_CANCEL once the terminal is gone, so that no prompt waits
        /// for a terminal that left.
        /// </summary>
        public char ReadKey()
        {
            StringBuilder buf = new StringBuilder(256);
            while (true)
            {
                int n = lib.mt_getkey(ID, buf);
                if (n < 0)
                {
                    Thread.Sleep(500);
                    return KEY_CANCEL;
                }
                if (n > 0 && buf.Length > 0)
                    return buf[0];
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Shows the two lines and returns the text typed up to Enter ("" when the terminal is
        /// gone).
        /// </summary>
        public string ReadInput(string line1, string line2)
        {
            DisplayText(line1, line2);
            StringBuilder text = new StringBuilder();
            for (char key = ReadKey(); key != KEY_ENTER && key != KEY_CANCEL; key = ReadKey())
                text.Append(key);
            return text.ToString();
        }

        /// <summary>
        /// Shows text and the two options; returns 1 or 2 for the key typed, 9 for the cancel key.
        /// </summary>
        public int ReadOptionFromTwoWithText(string text, string option1, string option2)
        {
            DisplayText(text, $"1-{option1} 2-{option2}");
            while (true)
            {
                switch (ReadKey())
                {
                    case '1': return 1;
                    case '2': return 2;
                    case KEY_CANCEL: return 9;
                }
            }
        }

        public int mt_seteditstring(string str, uint onoff, uint password)
        {
            return lib.mt_seteditstring(ID, str, onoff, password);
        }
    }
}
