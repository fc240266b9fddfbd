using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Flashes the taskbar button of a window by its handle: it flashes until stopped, or, when the
    /// window is not in front, until the user brings it there.
    /// </summary>
    public static class WindowFlashingExtensions
    {
        private const uint FlashStop = 0;
        private const uint FlashAll = 0x3;
        private const uint FlashUntilForeground = 0xC;

        public static void StartFlashing(this nint windowHandle) => Flash(windowHandle, FlashAll | FlashUntilForeground);

        public static void StopFlashing(this nint windowHandle) => Flash(windowHandle, FlashStop);

        private static void Flash(nint windowHandle, uint flags)
        {
            if (windowHandle == nint.Zero)
            {
                return;
            }

            var info = new FlashWindowInfo
            {
                Size = (uint)Marshal.SizeOf<FlashWindowInfo>(),
                WindowHandle = windowHandle,
                Flags = flags,
                Count = uint.MaxValue,
                Timeout = 0
            };
            FlashWindowEx(ref info);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct FlashWindowInfo
        {
            public uint Size;
            public nint WindowHandle;
            public uint Flags;
            public uint Count;
            public uint Timeout;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FlashWindowInfo info);
    }
}
