/*
 * Loads a native library from a path given at run time and binds its mt_ exports to cdecl delegate
 * fields, so callers reach the library through this object's fields rather than static imports.
 * The constructor does all the loading and binding, and the delegate fields stay null until it has
 * run. The _decoded helpers sit on top of the raw delegates. They copy managed structures into
 * unmanaged blocks and back, turn returned native string pointers into managed strings, and unpack
 * the connection table into dotted-quad text.
 */
using System;
using System.Linq;
using System.Text;
using JalroLio;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using ETUtil;
using System.Diagnostics;

namespace ValroDor
{
    /// <summary>
    /// One instance holds one loaded copy of the library, and its handle is kept in dll. If loading
    /// fails the constructor throws, so a constructed instance always has a non-zero handle and
    /// every delegate field assigned from GetProcAddress.
    /// </summary>
    public class GERTECMT720Dynamic
    {
        /// <summary>
        /// Each export follows the same pattern: a delegate type gives the native signature with
        /// the cdecl convention, and a public field of that type is filled in the constructor by
        /// looking up the export of the same name.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_backspace(int ID);
        public __delegate__mt_backspace mt_backspace;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_carret(int ID);
        public __delegate__mt_carret mt_carret;

        /// <summary>
        /// The native side returns the TTABSOCK table by value, and the marshaler copies it into a
        /// managed TTABSOCK; mt_connectlist_decoded reads its ip field.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public delegate TTABSOCK __delegate__mt_connectlist();
        public __delegate__mt_connectlist mt_connectlist;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_dispch(int ID, char ch);
        public __delegate__mt_dispch mt_dispch;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_dispclrln(int ID, int lin);
        public __delegate__mt_dispclrln mt_dispclrln;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_dispstr(int ID, string str);
        public __delegate__mt_dispstr mt_dispstr;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_finishserver();
        public __delegate__mt_finishserver mt_finishserver;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_formfeed(int ID);
        public __delegate__mt_formfeed mt_formfeed;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_ftpmode(int ID);
        public __delegate__mt_ftpmode mt_ftpmode;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getcapslock(int ID);
        public __delegate__mt_getcapslock mt_getcapslock;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getcardbuf(int ID, [In, Out] ARG_CARD cardbuf);
        public __delegate__mt_getcardbuf mt_getcardbuf;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getconfig(int ID, IntPtr config);
        public __delegate__mt_getconfig mt_getconfig;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getconfigserial(int ID, IntPtr config);
        public __delegate__mt_getconfigserial mt_getconfigserial;

        /// <summary>
        /// The library writes into the StringBuilder's buffer, so the caller must give it enough
        /// capacity for whatever the library writes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_geteditstring(int ID, StringBuilder buftecla);
        public __delegate__mt_geteditstring mt_geteditstring;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getenablekey(int ID);
        public __delegate__mt_getenablekey mt_getenablekey;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getenableserial(int ID, byte COM);
        public __delegate__mt_getenableserial mt_getenableserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getexconfig(int ID, IntPtr config);
        public __delegate__mt_getexconfig mt_getexconfig;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate string __delegate__mt_gethostip(StringBuilder oip);
        public __delegate__mt_gethostip mt_gethostip;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getkey(int ID, StringBuilder buf);
        public __delegate__mt_getkey mt_getkey;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getnumlock(int ID);
        public __delegate__mt_getnumlock mt_getnumlock;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_getserial(int ID, ref int sercom, StringBuilder buf);
        public __delegate__mt_getserial mt_getserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_gotoxy(int ID, int lin, int col);
        public __delegate__mt_gotoxy mt_gotoxy;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_gotoxyref(int ID, int lin, int col);
        public __delegate__mt_gotoxyref mt_gotoxyref;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint __delegate__mt_inet_addr([MarshalAs(UnmanagedType.LPStr)]string oip);
        public __delegate__mt_inet_addr mt_inet_addr;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint __delegate__mt_inet_addr_inv([MarshalAs(UnmanagedType.LPStr)]string oip);
        public __delegate__mt_inet_addr_inv mt_inet_addr_inv;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__mt_inet_ntoa(uint oip);
        public __delegate__mt_inet_ntoa mt_inet_ntoa;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__mt_inet_ntoa_inv(uint oip);
        public __delegate__mt_inet_ntoa_inv mt_inet_ntoa_inv;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__mt_ipfromid(int ID);
        public __delegate__mt_ipfromid mt_ipfromid;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_linefeed(int ID);
        public __delegate__mt_linefeed mt_linefeed;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_programkbd(int ID, string Codigo);
        public __delegate__mt_programkbd mt_programkbd;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqconfig(int ID);
        public __delegate__mt_reqconfig mt_reqconfig;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqconfigserial(int ID, byte COM);
        public __delegate__mt_reqconfigserial mt_reqconfigserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqeditstring(int ID);
        public __delegate__mt_reqeditstring mt_reqeditstring;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqexconfig(int ID);
        public __delegate__mt_reqexconfig mt_reqexconfig;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqgetcard(int ID);
        public __delegate__mt_reqgetcard mt_reqgetcard;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reqgetstatusprn(int ID);
        public __delegate__mt_reqgetstatusprn mt_reqgetstatusprn;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_reset(int ID);
        public __delegate__mt_reset mt_reset;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_restart(int ID);
        public __delegate__mt_restart mt_restart;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendbinprn(int ID, byte[] Bin, byte tam);
        public __delegate__mt_sendbinprn mt_sendbinprn;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendbinserial(int ID, byte COM, byte[] Bin, byte tam);
        public __delegate__mt_sendbinserial mt_sendbinserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendconfig(int ID, IntPtr config);
        public __delegate__mt_sendconfig mt_sendconfig;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendconfigserial(int ID, IntPtr config);
        public __delegate__mt_sendconfigserial mt_sendconfigserial;
        
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendexconfig(int ID, IntPtr config);
        public __delegate__mt_sendexconfig mt_sendexconfig;


        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendinitprn(int ID);
        public __delegate__mt_sendinitprn mt_sendinitprn;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendlive(int ID);
        public __delegate__mt_sendlive mt_sendlive;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_sendsetcard(int ID, UInt32 OnOff);
        public __delegate__mt_sendsetcard mt_sendsetcard;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setbeep(int ID, UInt32 OnOff);
        public __delegate__mt_setbeep mt_setbeep;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setbeepkey(int ID, UInt32 OnOff);
        public __delegate__mt_setbeepkey mt_setbeepkey;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setcapslock(int ID, UInt32 OnOff);
        public __delegate__mt_setcapslock mt_setcapslock;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_seteditstring(int ID, string str, UInt32 OnOff, UInt32 PassWord);
        public __delegate__mt_seteditstring mt_seteditstring;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setenablekey(int ID, UInt32 OnOff);
        public __delegate__mt_setenablekey mt_setenablekey;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setenableserial(int ID, byte COM, UInt32 OnOff);
        public __delegate__mt_setenableserial mt_setenableserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_setnumlock(int ID, UInt32 OnOff);
        public __delegate__mt_setnumlock mt_setnumlock;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_settermserial(int ID, byte COM, byte TERM, UInt32 OnOff);
        public __delegate__mt_settermserial mt_settermserial;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__mt_startserver(IntPtr mywhnd, int connecmsg, int commumsg);
        public __delegate__mt_startserver mt_startserver;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate char __delegate__mt_version();
        public __delegate__mt_version mt_version;

        /// <summary>
        /// Handle returned by DllUtil.LoadLibrary; every export lookup in the constructor is made
        /// against it, and only this class or a subclass can replace it.
        /// </summary>
        public IntPtr dll { get; protected set; }

        /// <summary>
        /// Formats the char's numeric value as uppercase hexadecimal and puts a dot between each
        /// pair of adjacent digits. For example 0x21 gives "21" and then "2.1", 0x1A3 gives
        /// "1.A.3", and a single-digit value such as 0x5 gives "5" with no dot.
        /// </summary>
        public string mt_version_human_readable()
        {
            char version = mt_version();
            string version_hex = String.Format("{0:X}", (int)version);
            char[] characters = version_hex.ToCharArray();
            return String.Join(".", characters);
        }

        /// <summary>
        /// Turns the fixed table of 255 four-byte addresses from mt_connectlist into 255
        /// dotted-quad strings. The result always has 255 entries: with onlypresent true an
        /// all-zero slot becomes an empty string instead of being removed, so index i in the array
        /// still matches slot i in the table.
        /// </summary>
        public string[] mt_connectlist_decoded(bool onlypresent = true)
        {
            TTABSOCK connectlist = mt_connectlist();

            // 1020 bytes is 255 entries of 4 bytes each; the buffer, the unmanaged block and the
            // loop below all depend on this size.
            byte[] pp = new byte[1020];

            IntPtr ptr = Marshal.AllocHGlobal(1020);

            // The ip field is marshaled into the unmanaged block so its raw bytes can be read in
            // order, whatever its managed form is.
            Marshal.StructureToPtr(connectlist.ip, ptr, true);

            Marshal.Copy(ptr, pp, 0, 1020); // Just copy the data to a safe area

            // The block can be freed here because every byte the loop needs is already in pp.
            Marshal.FreeHGlobal(ptr);

            string[] stringips = new string[255];
            for (int i = 0; i < 255; i++)
            {
                // Entry i starts at byte i*4; for i = 2 that is bytes 8 to 11.
                int index = i * 4;
                string ipstring = String.Format("{0}.{1}.{2}.{3}", pp[index], pp[index + 1], pp[index + 2], pp[index + 3]);

                // Keeps the text when every slot is wanted or the slot is non-zero; otherwise an
                // empty string marks the unused slot.
                if (!onlypresent || !ipstring.Equals("0.0.0.0"))
                    stringips[i] = ipstring;
                else
                    stringips[i] = "";
            }
            return stringips;
        }

        /// <summary>
        /// Reads the null-terminated single-byte string at the pointer the library returned. If the
        /// library returns a zero pointer, PtrToStringAnsi gives null, which is passed on to the
        /// caller.
        /// </summary>
        public string mt_inet_ntoa_decoded(UInt32 oip)
        {
            return Marshal.PtrToStringAnsi(mt_inet_ntoa(oip));
        }

        /// <summary>
        /// Same conversion as mt_inet_ntoa_decoded, applied to the result of mt_inet_ntoa_inv.
        /// </summary>
        public string mt_inet_ntoa_inv_decoded(UInt32 oip)
        {
            return Marshal.PtrToStringAnsi(mt_inet_ntoa_inv(oip));
        }

        /// <summary>
        /// Converts the native string pointer for the given ID into a managed string; a zero
        /// pointer yields null.
        /// </summary>
        public string mt_ipfromid_decoded(int ID)
        {
            return Marshal.PtrToStringAnsi(mt_ipfromid(ID));
        }

        /// <summary>
        /// Pass-through to the delegate, whose string result has already been built by the
        /// marshaler.
        /// </summary>
        public string mt_gethostip_decoded(StringBuilder oip)
        {
            return mt_gethostip(oip);
        }

        /// <summary>
        /// Copies config into a freshly allocated unmanaged block, hands the pointer to
        /// mt_sendconfig and frees the block after the call returns. The block is a fixed 128 bytes
        /// rather than Marshal.SizeOf(TSetupTCP), so the marshaled size of TSetupTCP has to fit
        /// within 128 bytes.
        /// </summary>
        public int mt_sendconfig_decoded(int ID, TSetupTCP config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(128);
            Marshal.StructureToPtr(config, ptr, true);
            // The library's return code is passed back unchanged, and the block is freed whatever
            // that code is.
            int ret = mt_sendconfig(ID, ptr);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }

        /// <summary>
        /// Allocates a block the size of a marshaled TSetupTCP, lets mt_getconfig fill it, then
        /// copies the contents into the caller's config object. Because results go into an existing
        /// object through PtrToStructure(IntPtr, object), TSetupTCP must be a class with sequential
        /// or explicit layout, and the caller sees the new values through its own reference.
        /// </summary>
        public int mt_getconfig_decoded(int ID, TSetupTCP config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TSetupTCP)));
            int ret = mt_getconfig(ID, ptr);
            // The copy is done whatever mt_getconfig returned, so after a failing call config
            // receives whatever bytes are in the block.
            Marshal.PtrToStructure(ptr, config);
            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;
            return ret;
        }

        /// <summary>
        /// Same sequence as mt_sendconfig_decoded, but for TExSetupTCP with a fixed 96-byte block,
        /// so the marshaled size of TExSetupTCP has to fit within 96 bytes.
        /// </summary>
        public int mt_sendexconfig_decoded(int ID, TExSetupTCP config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(96);
            Marshal.StructureToPtr(config, ptr, true);
            int ret = mt_sendexconfig(ID, ptr);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }

        /// <summary>
        /// Mirror of mt_getconfig_decoded for the extended layout: it sizes the block from
        /// TExSetupTCP, lets the library fill it, and copies the result into the caller's object.
        /// </summary>
        public int mt_getexconfig_decoded(int ID, TExSetupTCP config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TExSetupTCP)));
            int ret = mt_getexconfig(ID, ptr);
            Marshal.PtrToStructure(ptr, config);
            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;
            return ret;
        }

        /// <summary>
        /// Unlike the TCP send helpers, this one sizes the block from
        /// Marshal.SizeOf(ARG_COM_SETUPSERIAL), so the buffer always matches the marshaled
        /// structure.
        /// </summary>
        public int mt_sendconfigserial_decoded(int ID, ARG_COM_SETUPSERIAL config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ARG_COM_SETUPSERIAL)));
            Marshal.StructureToPtr(config, ptr, true);
            int ret = mt_sendconfigserial(ID, ptr);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }

        /// <summary>
        /// Fills the caller's ARG_COM_SETUPSERIAL from the block that mt_getconfigserial writes.
        /// The object is updated in place, and the native return code is returned as it is.
        /// </summary>
        public int mt_getconfigserial_decoded(int ID, ARG_COM_SETUPSERIAL config)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ARG_COM_SETUPSERIAL)));
            int ret = mt_getconfigserial(ID, ptr);
            Marshal.PtrToStructure(ptr, config);
            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;
            return ret;
        }


        /// <summary>
        /// Loads the library, checks the handle, logs the outcome and then binds every export.
        /// Binding has to come after the handle check, since each lookup needs a valid handle, and
        /// it happens entirely inside the constructor, so callers never see a half-built instance
        /// unless an exception is thrown.
        /// </summary>
        public GERTECMT720Dynamic(string pathToDll)
        {
            this.dll = DllUtil.LoadLibrary(pathToDll);

            // A zero handle means the load failed; event 801 is logged and an exception is thrown,
            // both carrying the last Win32 error code and the path, so no delegate is bound.
            if (this.dll == IntPtr.Zero)
            {                                                                                       
                EventLogHelper.LogEvent(801, EventLogEntryType.Error, "ERROR ON LOADING DLL " + Marshal.GetLastWin32Error() + "\n" + pathToDll);
                throw new Exception("ERROR ON LOADING DLL: " + Marshal.GetLastWin32Error() + "\n" + pathToDll);
            }

            // Event 800 records the path of a successful load before any export is looked up.
            EventLogHelper.LogEvent(800, EventLogEntryType.Information, "LOADED DLL\n" + pathToDll);

            // addr is reused for every lookup: each export's address is turned into its delegate
            // right away, before the next lookup overwrites it.
            IntPtr addr;
            addr = DllUtil.GetProcAddress(this.dll, "mt_startserver");
            this.mt_startserver = (__delegate__mt_startserver)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_startserver));
            addr = DllUtil.GetProcAddress(this.dll, "mt_finishserver");
            this.mt_finishserver = (__delegate__mt_finishserver)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_finishserver));
            addr = DllUtil.GetProcAddress(this.dll, "mt_version");
            this.mt_version = (__delegate__mt_version)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_version));
            addr = DllUtil.GetProcAddress(this.dll, "mt_connectlist");
            this.mt_connectlist = (__delegate__mt_connectlist)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_connectlist));
            addr = DllUtil.GetProcAddress(this.dll, "mt_gethostip");
            this.mt_gethostip = (__delegate__mt_gethostip)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_gethostip));
            addr = DllUtil.GetProcAddress(this.dll, "mt_inet_ntoa");
            this.mt_inet_ntoa = (__delegate__mt_inet_ntoa)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_inet_ntoa));
            addr = DllUtil.GetProcAddress(this.dll, "mt_inet_ntoa_inv");
            this.mt_inet_ntoa_inv = (__delegate__mt_inet_ntoa_inv)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_inet_ntoa_inv));
            addr = DllUtil.GetProcAddress(this.dll, "mt_inet_addr");
            this.mt_inet_addr = (__delegate__mt_inet_addr)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_inet_addr));
            addr = DllUtil.GetProcAddress(this.dll, "mt_inet_addr_inv");
            this.mt_inet_addr_inv = (__delegate__mt_inet_addr_inv)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_inet_addr_inv));
            addr = DllUtil.GetProcAddress(this.dll, "mt_ipfromid");
            this.mt_ipfromid = (__delegate__mt_ipfromid)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_ipfromid));
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendlive");
            this.mt_sendlive = (__delegate__mt_sendlive)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendlive));
            addr = DllUtil.GetProcAddress(this.dll, "mt_restart");
            this.mt_restart = (__delegate__mt_restart)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_restart));
            addr = DllUtil.GetProcAddress(this.dll, "mt_ftpmode");
            this.mt_ftpmode = (__delegate__mt_ftpmode)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_ftpmode));
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendconfig");
            // The send, request and get functions for the TCP configuration are bound together;
            // the _decoded helpers above wrap the send and get ends.
            this.mt_sendconfig = (__delegate__mt_sendconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendconfig));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqconfig");
            this.mt_reqconfig = (__delegate__mt_reqconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqconfig));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getconfig");
            this.mt_getconfig = (__delegate__mt_getconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getconfig));

            // The same three functions for the extended TCP configuration.
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendexconfig");
            this.mt_sendexconfig = (__delegate__mt_sendexconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendexconfig));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqexconfig");
            this.mt_reqexconfig = (__delegate__mt_reqexconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqexconfig));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getexconfig");
            this.mt_getexconfig = (__delegate__mt_getexconfig)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getexconfig));

            // These exports take an ID plus cursor, text or flag arguments and are bound the same
            // way as the rest.
            addr = DllUtil.GetProcAddress(this.dll, "mt_backspace");
            this.mt_backspace = (__delegate__mt_backspace)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_backspace));
            addr = DllUtil.GetProcAddress(this.dll, "mt_carret");
            this.mt_carret = (__delegate__mt_carret)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_carret));
            addr = DllUtil.GetProcAddress(this.dll, "mt_linefeed");
            this.mt_linefeed = (__delegate__mt_linefeed)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_linefeed));
            addr = DllUtil.GetProcAddress(this.dll, "mt_formfeed");
            this.mt_formfeed = (__delegate__mt_formfeed)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_formfeed));
            addr = DllUtil.GetProcAddress(this.dll, "mt_gotoxy");
            this.mt_gotoxy = (__delegate__mt_gotoxy)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_gotoxy));
            addr = DllUtil.GetProcAddress(this.dll, "mt_gotoxyref");
            this.mt_gotoxyref = (__delegate__mt_gotoxyref)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_gotoxyref));
            addr = DllUtil.GetProcAddress(this.dll, "mt_dispstr");
            this.mt_dispstr = (__delegate__mt_dispstr)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_dispstr));
            addr = DllUtil.GetProcAddress(this.dll, "mt_dispch");
            this.mt_dispch = (__delegate__mt_dispch)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_dispch));
            addr = DllUtil.GetProcAddress(this.dll, "mt_dispclrln");
            this.mt_dispclrln = (__delegate__mt_dispclrln)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_dispclrln));
            addr = DllUtil.GetProcAddress(this.dll, "mt_seteditstring");
            this.mt_seteditstring = (__delegate__mt_seteditstring)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_seteditstring));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqeditstring");
            this.mt_reqeditstring = (__delegate__mt_reqeditstring)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqeditstring));
            addr = DllUtil.GetProcAddress(this.dll, "mt_geteditstring");
            this.mt_geteditstring = (__delegate__mt_geteditstring)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_geteditstring));
            addr = DllUtil.GetProcAddress(this.dll, "mt_setenablekey");
            this.mt_setenablekey = (__delegate__mt_setenablekey)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setenablekey));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getenablekey");
            this.mt_getenablekey = (__delegate__mt_getenablekey)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getenablekey));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reset");
            this.mt_reset = (__delegate__mt_reset)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reset));
            addr = DllUtil.GetProcAddress(this.dll, "mt_setcapslock");
            this.mt_setcapslock = (__delegate__mt_setcapslock)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setcapslock));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getcapslock");
            this.mt_getcapslock = (__delegate__mt_getcapslock)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getcapslock));
            addr = DllUtil.GetProcAddress(this.dll, "mt_setnumlock");
            this.mt_setnumlock = (__delegate__mt_setnumlock)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setnumlock));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getnumlock");
            this.mt_getnumlock = (__delegate__mt_getnumlock)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getnumlock));
            addr = DllUtil.GetProcAddress(this.dll, "mt_programkbd");
            this.mt_programkbd = (__delegate__mt_programkbd)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_programkbd));
            addr = DllUtil.GetProcAddress(this.dll, "mt_setbeep");
            this.mt_setbeep = (__delegate__mt_setbeep)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setbeep));
            addr = DllUtil.GetProcAddress(this.dll, "mt_setbeepkey");
            this.mt_setbeepkey = (__delegate__mt_setbeepkey)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setbeepkey));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getkey");
            this.mt_getkey = (__delegate__mt_getkey)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getkey));
            // Exports taking a COM byte are bound here, together with the serial configuration
            // send, request and get set used by the serial _decoded helpers.
            addr = DllUtil.GetProcAddress(this.dll, "mt_setenableserial");
            this.mt_setenableserial = (__delegate__mt_setenableserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_setenableserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getenableserial");
            this.mt_getenableserial = (__delegate__mt_getenableserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getenableserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendbinserial");
            this.mt_sendbinserial = (__delegate__mt_sendbinserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendbinserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getserial");
            this.mt_getserial = (__delegate__mt_getserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendconfigserial");
            this.mt_sendconfigserial = (__delegate__mt_sendconfigserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendconfigserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqconfigserial");
            this.mt_reqconfigserial = (__delegate__mt_reqconfigserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqconfigserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getconfigserial");
            this.mt_getconfigserial = (__delegate__mt_getconfigserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getconfigserial));
            addr = DllUtil.GetProcAddress(this.dll, "mt_settermserial");
            this.mt_settermserial = (__delegate__mt_settermserial)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_settermserial));
            // The card exports come next; mt_getcardbuf relies on the [In, Out] marshaling
            // declared on its delegate to return data in the caller's ARG_CARD.
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendsetcard");
            this.mt_sendsetcard = (__delegate__mt_sendsetcard)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendsetcard));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqgetcard");
            this.mt_reqgetcard = (__delegate__mt_reqgetcard)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqgetcard));
            addr = DllUtil.GetProcAddress(this.dll, "mt_getcardbuf");
            this.mt_getcardbuf = (__delegate__mt_getcardbuf)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_getcardbuf));
            // The last group binds the printer-named exports, including mt_sendbinprn, whose
            // byte-sized length limits one call to 255 bytes.
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendinitprn");
            this.mt_sendinitprn = (__delegate__mt_sendinitprn)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendinitprn));
            addr = DllUtil.GetProcAddress(this.dll, "mt_reqgetstatusprn");
            this.mt_reqgetstatusprn = (__delegate__mt_reqgetstatusprn)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_reqgetstatusprn));
            addr = DllUtil.GetProcAddress(this.dll, "mt_sendbinprn");
            this.mt_sendbinprn = (__delegate__mt_sendbinprn)Marshal.GetDelegateForFunctionPointer(addr, typeof(__delegate__mt_sendbinprn));
        }
    }
}
