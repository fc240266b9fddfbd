/*
 * Wraps a native safe-browser launch record and defines value equality over six members. These are
 * the browser type, user pid, navigate parameters, safe-browser flag, profile transfer setting and
 * launching browser type.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    [NativeStructInfo(Id = 349098306u)]
    public partial class LaunchInfo : EkaStruct, IUnknownStruct
    {
        internal LaunchInfo(IStructHolder holder)
            : base(holder, 349098306u)
        {
        }

        internal unsafe LaunchInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 349098306u)
        {
        }

        protected unsafe LaunchInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected LaunchInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.safe_browser.LaunchInfo* GetLaunchInfoPointer()
        {
            return (safe_banking.safe_browser.LaunchInfo*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // as yields null for any other type, so a non-LaunchInfo argument returns false rather
            // than throwing.
            LaunchInfo launchInfo = obj as LaunchInfo;
            if (launchInfo == null)
            {
                return false;
            }

            bool result;
            // Members compared with == are compared by value. NavigateParams and
            // TransferBrowserProfile go through their own Equals, so their rules decide. The &&
            // chain stops at the first mismatch, so if BrowserType differs nothing further is
            // read.
            if (BrowserType == launchInfo.BrowserType && UserPid == launchInfo.UserPid && NavigateParams.Equals(launchInfo.NavigateParams) && IsSafeBrowser == launchInfo.IsSafeBrowser && TransferBrowserProfile.Equals(launchInfo.TransferBrowserProfile) && LaunchFromBrowserType == launchInfo.LaunchFromBrowserType)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
