/*
 * Declares sequential-layout structs that match the Win32 POINT, RECT and WINDOWINFO layouts, so
 * GetWindowInfo can fill a WindowInfo directly through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;     

namespace BrowserTools
{

    [StructLayout(LayoutKind.Sequential)]
    public struct Point
    {
        public Int32 x, y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Rect
    {
        public Int32 left, top, right, bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WindowInfo
    {
        /// <summary>
        /// Must hold the struct's marshalled size before the native call, which Utils.GetWindowInfo
        /// sets.
        /// </summary>
        public UInt32 cbSize;
        public Rect rcWindow;
        public Rect rcClient;
        public UInt32 dwStyle;
        public UInt32 dwExStyle;
        public UInt32 dwWindowStatus;
        public UInt32 cxWindowBorders;
        public UInt32 cyWindowBorders;
        public Int16 atomWindowType;
        public Int16 wCreatorVersion;
    }
}
