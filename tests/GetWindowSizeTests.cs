using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace BrowserTools.Tests
{
    // Runs the built program as a child process, since Main ends the process on errors.
    // The windows are X windows under Xvfb, measured through the user32 stand-in in stubs/.
    public class GetWindowSizeTests
    {
        /// <summary>
        /// These Xlib imports let the tests create real windows whose numeric ids are passed to the
        /// program as its handle argument.
        /// </summary>
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern UIntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern UIntPtr XCreateSimpleWindow(IntPtr display, UIntPtr parent,
            int x, int y, uint width, uint height, uint border_width, UIntPtr border, UIntPtr background);
        [DllImport("libX11.so.6")] static extern int XDestroyWindow(IntPtr display, UIntPtr window);
        [DllImport("libX11.so.6")] static extern int XSync(IntPtr display, bool discard);

        /// <summary>
        /// One display connection, opened when the class loads, is shared by every test; a null
        /// name makes Xlib use the DISPLAY environment variable.
        /// </summary>
        static readonly IntPtr display = XOpenDisplay(null);

        static UIntPtr CreateWindow()
        {
            // The window is 300 by 200 with a 5-pixel border, so its outer size is 300+2*5=310
            // wide and 200+2*5=210 high.
            var window = XCreateSimpleWindow(display, XDefaultRootWindow(display), 40, 30, 300, 200, 5, 0, 0);
            // Flushing to the server ensures the window exists before the child process looks it
            // up.
            XSync(display, false);
            return window;
        }

        static (int code, string output, string error) Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GetWindowSize.dll"));
            foreach (var arg in args)
                start.ArgumentList.Add(arg);
            using var process = Process.Start(start);
            // Standard output is read to the end before standard error, and only then is the exit
            // awaited.
            string output = process.StandardOutput.ReadToEnd(), error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output, error);
        }

        [Fact]
        public void PrintsOuterWidthThenHeight()
        {
            var window = CreateWindow();
            Assert.Equal((0, "310\n210\n", ""), Run(window.ToString()));
            XDestroyWindow(display, window);
        }

        [Fact]
        public void WrongArgumentCountFails()
        {
            Assert.Equal((1, "", "Incorrect arguments"), Run());
        }

        [Fact]
        public void HandleOfNoWindowFails()
        {
            var window = CreateWindow();
            XDestroyWindow(display, window);
            XSync(display, false);
            // The id was destroyed and synced above, so it names no window when the program runs.
            Assert.Equal((1, "", "Window cannot be found"), Run(window.ToString()));
        }
    }
}
