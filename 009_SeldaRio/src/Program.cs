using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeldaRio
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Assigned before Global.Instance is first accessed below.
            Global.ApplicationStartupPath = Application.StartupPath;
            // Holding Ctrl at startup opens the language editor; the main window starts only after
            // that call returns.
            if ((ModifierKeys() & Keys.Control) == Keys.Control)
            {
                Language.Editor.FormLanguageEditor.OpenDialog(Global.Instance.LanguageManager.Folder);
            }
           
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Mono knows the modifier keys only from key events its own windows received, and there
        /// are none at start: under X the keyboard's state is asked of the X server.
        /// </summary>
        static Keys ModifierKeys()
        {
            IntPtr display = Environment.OSVersion.Platform == PlatformID.Unix ? XOpenDisplay(IntPtr.Zero) : IntPtr.Zero;
            if (display == IntPtr.Zero) return Control.ModifierKeys;
            byte[] keys = new byte[32];
            XQueryKeymap(display, keys);
            Keys result = Keys.None;
            foreach (int keysym in new[] { 0xffe3, 0xffe4 }) // Control_L, Control_R
            {
                int code = XKeysymToKeycode(display, (IntPtr)keysym);
                if ((keys[code / 8] & (1 << (code % 8))) != 0) result = Keys.Control;
            }
            XCloseDisplay(display);
            return result;
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern int XQueryKeymap(IntPtr display, byte[] keys);
        [DllImport("libX11")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
    }
}
