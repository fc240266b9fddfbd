/*
 * Wraps a native safe-browser startup record. InitialUrl is copied out of a native character
 * buffer into a managed string. Equality compares initial URL, referer, launching browser type,
 * request start time and profile transfer setting, and stops at the first difference.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    [NativeStructInfo(Id = 2271777790u)]
    public partial class SafeBrowserStartupInfo : EkaStruct, IUnknownStruct
    {
        internal SafeBrowserStartupInfo(IStructHolder holder)
            : base(holder, 2271777790u)
        {
        }

        internal unsafe SafeBrowserStartupInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2271777790u)
        {
        }

        protected unsafe SafeBrowserStartupInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected SafeBrowserStartupInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.SafeBrowserStartupInfo* GetSafeBrowserStartupInfoPointer()
        {
            return (safe_banking.SafeBrowserStartupInfo*)GetNativeValue();
        }

        public unsafe string InitialUrl
        {
            get
            {
                // Reads through ReadNativeChars on a NativeCharBuffer layout, not the
                // ReadNativeTextChars reader the Cookie and RefererCookies wrappers use. The
                // result is a fresh managed copy.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SafeBrowserStartupInfo safeBrowserStartupInfo = obj as SafeBrowserStartupInfo;
            if (safeBrowserStartupInfo == null)
            {
                return false;
            }

            bool result;
            // InitialUrl compares as an ordinal string. StartRequestTime must match exactly, so
            // records whose start times differ by any amount are unequal. TransferBrowserProfile
            // is checked last, through its own Equals.
            if (InitialUrl == safeBrowserStartupInfo.InitialUrl && Referer == safeBrowserStartupInfo.Referer && LaunchedFromBrowserType == safeBrowserStartupInfo.LaunchedFromBrowserType && StartRequestTime == safeBrowserStartupInfo.StartRequestTime && TransferBrowserProfile.Equals(safeBrowserStartupInfo.TransferBrowserProfile))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both wrappers stay reachable until the reads above return.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
