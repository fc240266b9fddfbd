/*
 * Owns a native icon handle and destroys it via User32's DestroyIcon when the SafeHandle releases
 * it.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.UI.Framework.NativeMethods;
using NorveVia.UI.Framework.NativeMethods.Api.User32;

namespace NorveVia.UI.Core.Drawing
{
    /// <summary>
    ///     https://referencesource.microsoft.com/#PresentationCore/Core/CSharp/MS/Internal/SafeNativeMethods.cs,82b079b04cb3e2a9
    /// </summary>
    [SecurityCritical]
    internal sealed class IconSafeHandle : SafeHandle
    {
        [SecurityCritical]
        public IconSafeHandle(IntPtr icon) : base(IntPtr.Zero, true)
        {
            // ownsHandle is true in the base call, so releasing the icon is this object's job.
            SetHandle(icon);
        }

        public override bool IsInvalid => handle == IntPtr.Zero;

        [SecurityCritical]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        protected override bool ReleaseHandle()
        {
            // A zero handle returns true at once, so DestroyIcon is only called for a real icon.
            return IsInvalid || User32Dll.DestroyIcon(handle);
        }
    }
}
