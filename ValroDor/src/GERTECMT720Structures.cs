using System.Runtime.InteropServices;

namespace ValroDor
{
    /// <summary>
    /// The terminal server's table of connected terminals: one IPv4 address per slot (terminal
    /// ID), 0.0.0.0 for a free slot, as the four bytes in network order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TIPTABLE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1020)]
        public byte[] addr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TTABSOCK
    {
        public TIPTABLE ip;
    }

    /// <summary>
    /// Card data read by the terminal's reader: its length and bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ARG_CARD
    {
        public int tam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] buf = new byte[128];
    }

    /// <summary>
    /// Network settings of a terminal (IPv4 values in network order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class TSetupTCP
    {
        public uint ip;
        public uint mask;
        public uint gateway;
        public uint server;
        public ushort port;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class TExSetupTCP
    {
        public uint dns;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string servername;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class ARG_COM_SETUPSERIAL
    {
        public byte com;
        public uint baudrate;
        public byte databits;
        public byte parity;
        public byte stopbits;
    }
}
