using System;
using System.Runtime.InteropServices;

namespace BrowserTools
{
    /// <summary>
    /// Helper functions using pinvoke to call win32 functions
    /// </summary>
    public class Utils
    {
        // class used to call win32 user32.dll 
        private class Win32User32
        {
            // Retrieves information about the given window.
            [return: MarshalAs(UnmanagedType.Bool)]
            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool GetWindowInfo(IntPtr hwnd, out WindowInfo wi);
        }

        // exits the process if the window cannot be found
        public static WindowInfo GetWindowInfo(IntPtr window_handle)
        {
            // The structure is passed to user32, so its layout must match what GetWindowInfo
            // expects.
            WindowInfo wi = new WindowInfo();
            // GetWindowInfo expects cbSize to hold the structure size before the call.
            wi.cbSize = (UInt32)Marshal.SizeOf(typeof(WindowInfo));


            // A false result means no information was returned, which is treated as a missing
            // window.
            if (!Win32User32.GetWindowInfo(window_handle, out wi))
            {
                System.Console.Error.Write("Window cannot be found");
                // The process ends here, so callers only ever receive filled-in window
                // information.
                Environment.Exit(1);
            }

            return wi;
        }
    }
}
