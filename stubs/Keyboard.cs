// Stand-in for WPF's System.Windows.Input.Keyboard (PresentationCore), which Mono lacks.
// Only Modifiers, read from the real key state of the X display through libX11's XQueryPointer.
using System;
using System.Runtime.InteropServices;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern bool XQueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child,
            out int rootX, out int rootY, out int winX, out int winY, out uint mask);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        public static ModifierKeys Modifiers
        {
            get
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display == IntPtr.Zero)
                    return ModifierKeys.None;

                XQueryPointer(display, XDefaultRootWindow(display), out IntPtr root, out IntPtr child,
                    out int rootX, out int rootY, out int winX, out int winY, out uint mask);
                XCloseDisplay(display);

                // X masks: Shift 1, Control 4, Mod1 (Alt) 8
                ModifierKeys keys = ModifierKeys.None;
                // Only Shift, Control and Alt are mapped here, so the Windows flag that WPF's
                // Keyboard.Modifiers reports is never set in this stub.
                if ((mask & 1) != 0) keys |= ModifierKeys.Shift;
                if ((mask & 4) != 0) keys |= ModifierKeys.Control;
                if ((mask & 8) != 0) keys |= ModifierKeys.Alt;
                return keys;
            }
        }
    }
}
