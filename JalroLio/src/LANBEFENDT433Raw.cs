/*
 * Loads a native library from a given path and binds the exports it names, looked up by export
 * name, to public delegate fields that use the cdecl calling convention. Callers then invoke the
 * native commands through those fields. All work happens in the constructor: the library is loaded
 * first, and a failed load is logged and thrown before any export is resolved. After that, the
 * exports are turned into delegates one by one. The instance keeps only the module handle and the
 * delegates and has no methods of its own.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Concurrent;
using SysaTo;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using ETUtil;

namespace JalroLio
{
    /// <summary>
    /// Thin binding layer: it holds delegates into the loaded module and does no marshalling of
    /// results, no error checking of return codes and no locking around native calls.
    /// </summary>
    public class LANBEFENDT433Raw
    {
        /// <summary>
        /// Each delegate type carries the cdecl attribute because the marshaller otherwise assumes
        /// the platform default, which is stdcall on 32-bit Windows; a mismatch leaves the stack
        /// unbalanced after the native call returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__LeAbastecimento();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_OpenSerial(int np);
        /// <summary>
        /// String parameters on these delegate types are passed as null-terminated ANSI copies,
        /// since UnmanagedFunctionPointer defaults CharSet to Ansi.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_OpenSocket(string ip);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_OpenSocket2(string ip, int port);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_CloseSerial();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_CloseSocket();
        /// <summary>
        /// Delegates that return IntPtr hand back a raw native pointer. The caller must convert it,
        /// for example with Marshal.PtrToStringAnsi, because nothing here reads or releases that
        /// memory.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__C_GetSalePAF();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void __delegate__C_NextSale();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__C_readState();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_AutoPump(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_BlockPump(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_FreePump(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_StopPump(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_PresetPump(string bico, string cash);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_SetPrice(string bico, string preco);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_ReadTotalsCash(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int __delegate__C_ReadTotalsVolume(string bico);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__C_Visualize();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__C_GetClock();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint __delegate__C_SetClock(char par);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr __delegate__C_SendReceiveText(string comando);

        
        /// <summary>
        /// Public, writable fields: each one stays null until the constructor assigns it, and any
        /// caller can replace a binding afterwards.
        /// </summary>
        public __delegate__LeAbastecimento LeAbastecimento;
        public __delegate__C_OpenSerial C_OpenSerial;
        public __delegate__C_OpenSocket C_OpenSocket;
        public __delegate__C_OpenSocket2 C_OpenSocket2;
        public __delegate__C_CloseSerial C_CloseSerial;
        public __delegate__C_CloseSocket C_CloseSocket;
        public __delegate__C_GetSalePAF C_GetSalePAF;
        public __delegate__C_NextSale C_NextSale;
        public __delegate__C_readState C_readState;
        public __delegate__C_AutoPump C_AutoPump;
        public __delegate__C_BlockPump C_BlockPump;
        public __delegate__C_FreePump C_FreePump;
        public __delegate__C_StopPump C_StopPump;
        public __delegate__C_PresetPump C_PresetPump;
        public __delegate__C_SetPrice C_SetPrice;
        public __delegate__C_ReadTotalsCash C_ReadTotalsCash;
        public __delegate__C_ReadTotalsVolume C_ReadTotalsVolume;
        public __delegate__C_Visualize C_Visualize;
        public __delegate__C_GetClock C_GetClock;
        public __delegate__C_SetClock C_SetClock;
        public __delegate__C_SendReceiveText C_SendReceiveText;
        /// <summary>
        /// Module handle returned by the load call; it is set once in the constructor and is
        /// non-zero for every constructed instance, because a zero handle throws.
        /// </summary>
        public IntPtr dll { get; protected set; }

        /// <summary>
        /// Construction either binds every listed export or throws, so a caller holding an instance
        /// can assume the load succeeded.
        /// </summary>
        public LANBEFENDT433Raw(string pathToDll)
        {
            dll = DllUtil.LoadLibrary(pathToDll);

            // A zero handle means the library could not be loaded, for example when the path is
            // wrong or a dependency of the module is missing.
            if(dll == IntPtr.Zero)
            {
                // The error is logged as event 701 and then thrown. GetLastWin32Error is read in
                // both places, and there is no Win32 call in between to overwrite it.
                EventLogHelper.LogEvent(701, EventLogEntryType.Error, $"ERROR ON LOADING DLL {Marshal.GetLastWin32Error()}\n" + pathToDll);
                throw new System.Exception($"ERROR ON LOADING DLL: {Marshal.GetLastWin32Error()}\n" + pathToDll);
            }

            // Event 700 records the successful load with the path before export resolution starts.
            EventLogHelper.LogEvent(700, EventLogEntryType.Information, "LOADED DLL\n" + pathToDll);

            // Each binding repeats the same two steps: look up the export's address by its exact
            // name, then wrap that address in a delegate of the matching type.
            // GetDelegateForFunctionPointer throws on a zero address, so an export that cannot be
            // resolved ends construction with an exception.
            IntPtr functionAddress = DllUtil.GetProcAddress(dll, "C_OpenSerial");
            C_OpenSerial = (__delegate__C_OpenSerial)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_OpenSerial));

            functionAddress = DllUtil.GetProcAddress(dll, "C_OpenSocket");
            C_OpenSocket = (__delegate__C_OpenSocket)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_OpenSocket));

            functionAddress = DllUtil.GetProcAddress(dll, "C_OpenSocket2");
            // The debug trace is written while binding, before any socket call is made, so it
            // marks only that this point of construction was reached.
            TxtLog.Debug(string.Format("abrindo{0}", "abrindo o socket"));
            C_OpenSocket2 = (__delegate__C_OpenSocket2)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_OpenSocket2));
            
            functionAddress = DllUtil.GetProcAddress(dll, "C_CloseSerial");
            C_CloseSerial = (__delegate__C_CloseSerial)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_CloseSerial));

            functionAddress = DllUtil.GetProcAddress(dll, "C_CloseSocket");
            C_CloseSocket = (__delegate__C_CloseSocket)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_CloseSocket));

            functionAddress = DllUtil.GetProcAddress(dll, "C_GetSalePAF");
            C_GetSalePAF = (__delegate__C_GetSalePAF)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_GetSalePAF));

            functionAddress = DllUtil.GetProcAddress(dll, "C_NextSale");
            C_NextSale = (__delegate__C_NextSale)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_NextSale));

            functionAddress = DllUtil.GetProcAddress(dll, "C_readState");
            C_readState = (__delegate__C_readState)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_readState));

            functionAddress = DllUtil.GetProcAddress(dll, "C_AutoPump");
            C_AutoPump = (__delegate__C_AutoPump)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_AutoPump));

            functionAddress = DllUtil.GetProcAddress(dll, "C_BlockPump");
            C_BlockPump = (__delegate__C_BlockPump)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_BlockPump));

            functionAddress = DllUtil.GetProcAddress(dll, "C_FreePump");
            C_FreePump = (__delegate__C_FreePump)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_FreePump));

            functionAddress = DllUtil.GetProcAddress(dll, "C_StopPump");
            C_StopPump = (__delegate__C_StopPump)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_StopPump));

            functionAddress = DllUtil.GetProcAddress(dll, "C_PresetPump");
            C_PresetPump = (__delegate__C_PresetPump)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_PresetPump));

            functionAddress = DllUtil.GetProcAddress(dll, "C_SetPrice");
            C_SetPrice = (__delegate__C_SetPrice)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_SetPrice));

            functionAddress = DllUtil.GetProcAddress(dll, "C_ReadTotalsCash");
            C_ReadTotalsCash = (__delegate__C_ReadTotalsCash)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_ReadTotalsCash));

            functionAddress = DllUtil.GetProcAddress(dll, "C_ReadTotalsVolume");
            C_ReadTotalsVolume = (__delegate__C_ReadTotalsVolume)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_ReadTotalsVolume));

            functionAddress = DllUtil.GetProcAddress(dll, "C_Visualize");
            C_Visualize = (__delegate__C_Visualize)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_Visualize));

            functionAddress = DllUtil.GetProcAddress(dll, "C_GetClock");
            C_GetClock = (__delegate__C_GetClock)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_GetClock));

            functionAddress = DllUtil.GetProcAddress(dll, "C_SetClock");
            C_SetClock = (__delegate__C_SetClock)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_SetClock));
            
            functionAddress = DllUtil.GetProcAddress(dll, "C_SendReceiveText");
            // After this binding, the delegate assigned in each block of this constructor is
            // usable.
            C_SendReceiveText = (__delegate__C_SendReceiveText)Marshal.GetDelegateForFunctionPointer(functionAddress, typeof(__delegate__C_SendReceiveText));
            
        }

    }
}
