using System;
using System.Runtime.InteropServices;

namespace nccad
{
    /// <summary>
    /// Hides and shows the desktop taskbar (the shell's tray window) while a full-screen operator
    /// view is open. Where no such window exists nothing happens.
    /// </summary>
    internal static class Taskbar
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll", EntryPoint = "FindWindowA", CharSet = CharSet.Ansi)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        public static void Hide()
        {
            IntPtr hWnd = FindWindow("Shell_TrayWnd", null);
            if (hWnd != IntPtr.Zero)
                ShowWindow(hWnd, SW_HIDE);
        }

        public static void Show()
        {
            IntPtr hWnd = FindWindow("Shell_TrayWnd", null);
            if (hWnd != IntPtr.Zero)
                ShowWindow(hWnd, SW_SHOW);
        }
    }
}
