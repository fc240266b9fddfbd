/*
 * Mirrors the Win32 MOUSEINPUT struct and its MOUSEEVENTF flag bits so one mouse event can be
 * marshaled to native input calls; field order and sizes must match the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.SecureInput.Native
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MouseInput
    {
        public int PositionX;// LONG
        public int PositionY;// LONG
        /// <summary>
        /// Read according to Flags: the wheel delta for Wheel or HorizontalWheel, or which extra
        /// button for XDown or XUp.
        /// </summary>
        public int Data;
        // DWORD
        public MouseInputFlags Flags;// DWORD

        public uint TimeStampInMilliseconds;// DWORD
        public nuint ExtraInfoPointer;// ULONG_PTR

    }

    [Flags]
    public enum MouseInputFlags : uint
    {
        Absolute = 0x8000,
        HorizontalWheel = 0x1000,
        Move = 0x0001,
        MoveNoCoalesce = 0x2000,
        LeftDown = 0x0002,
        LeftUp = 0x0004,
        RightDown = 0x0008,
        RightUp = 0x0010,
        MiddleDown = 0x0020,
        MiddleUp = 0x0040,
        VirtualDesktop = 0x4000,
        Wheel = 0x0800,
        XDown = 0x0080,
        XUp = 0x0100,
    }
}
