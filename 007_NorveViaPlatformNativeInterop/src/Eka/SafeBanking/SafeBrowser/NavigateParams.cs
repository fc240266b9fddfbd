/*
 * Wraps a native safe-browser navigation request and compares two requests by method, URL,
 * referer, request cookies, data and referer cookies. Method is read as an unsigned 32-bit value
 * from the native record. The other members are compared through their own properties.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    [NativeStructInfo(Id = 697474820u)]
    public partial class NavigateParams : EkaStruct, IUnknownStruct
    {
        internal NavigateParams(IStructHolder holder)
            : base(holder, 697474820u)
        {
        }

        internal unsafe NavigateParams(IStructHolder owner, void* pointer)
            : base(owner, pointer, 697474820u)
        {
        }

        protected unsafe NavigateParams(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected NavigateParams(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.safe_browser.NavigateParams* GetNavigateParamsPointer()
        {
            return (safe_banking.safe_browser.NavigateParams*)GetNativeValue();
        }

        public unsafe uint Method
        {
            get
            {
                // Read on every get, since nothing is cached in the wrapper.
                uint result = Module1.ReadNativeUInt32((NativeLayouts.NativeIntSlot003*)GetNativeValue());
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

            NavigateParams navigateParams = obj as NavigateParams;
            if (navigateParams == null)
            {
                return false;
            }

            bool result;
            // RequestCookies and Data must match element by element and in order, so the same
            // cookies in another order compare unequal. RefererCookies is compared through its own
            // Equals.
            if (((((Method == navigateParams.Method && Url == navigateParams.Url) && Referer == navigateParams.Referer) && RequestCookies.SequenceEqual(navigateParams.RequestCookies)) && Data.SequenceEqual(navigateParams.Data) && RefererCookies.Equals(navigateParams.RefererCookies)))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Holds both wrappers alive until all reads through their native pointers are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
