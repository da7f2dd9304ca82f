/*
 * Picks kernel32 or libdl on each call by checking the OS platform, so the same two entry points
 * load a native library or look up one of its exports on either system. A failed load or lookup
 * comes back as the native null handle and is not turned into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace ETUtil
{
    /// <summary>
    /// Loads a native library and finds its exports: kernel32 on Windows, dlopen/dlsym elsewhere
    /// (Mono on Linux), where the Windows path's backslashes become '/'.
    /// </summary>
    public static class DllUtil
    {
        /// <summary>
        /// This is evaluated on every call, and any platform other than Win32NT takes the libdl
        /// route.
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("kernel32", EntryPoint = "LoadLibrary", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr Win32LoadLibrary(string path);

        [DllImport("kernel32", EntryPoint = "GetProcAddress", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr Win32GetProcAddress(IntPtr module, string name);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string path, int flags);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr handle, string name);

        public static IntPtr LoadLibrary(string path)
        {
            if (IsWindows)
                return Win32LoadLibrary(path);
            // RTLD_NOW
            return dlopen(path.Replace('\\', '/'), 2);
        }

        public static IntPtr GetProcAddress(IntPtr module, string name)
        {
            if (IsWindows)
                return Win32GetProcAddress(module, name);
            // dlsym needs a handle that came from dlopen, so module must come from LoadLibrary on
            // the same platform.
            return dlsym(module, name);
        }
    }
}
