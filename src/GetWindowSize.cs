/*
 * Prints the size of the window whose decimal handle is the only argument: width first, then
 * height, each on its own line.
 */
using System;
using System.Runtime.InteropServices;     

namespace BrowserTools
{
    class GetWindowSize
    {
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                System.Console.Error.Write("Incorrect arguments");
                Environment.Exit(1);
            }

            IntPtr window_handle = (IntPtr)Convert.ToInt32(args[0]);

            var wi = Utils.GetWindowInfo(window_handle);

            // Width of the outer window rectangle, for example left 100 and right 900 prints 800.
            System.Console.Out.WriteLine(wi.rcWindow.right-wi.rcWindow.left);
            System.Console.Out.WriteLine(wi.rcWindow.bottom-wi.rcWindow.top);
        }
    }
}
