using System.Runtime.InteropServices;

namespace GALTENEX.UI.Main
{
    /// <summary>
    /// Windows calls that bring the running instance's window to the front.
    /// </summary>
    internal static class Win32NativeMethods
    {
        private const string User32Dll = "user32.dll";

        [DllImport(User32Dll)]
        public static extern bool ShowWindowAsync(HandleRef hWnd, int nCmdShow);

        [DllImport(User32Dll)]
        public static extern bool SetForegroundWindow(HandleRef hWnd);
    }
}
