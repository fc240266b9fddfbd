/*
 * Wraps a native record that pairs a referer URL with the cookies sent for it. RefererUrl copies
 * the native text into a new managed string on each get. Equality needs both the same URL and the
 * same cookie sequence.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    [NativeStructInfo(Id = 4106285525u)]
    public partial class RefererCookies : EkaStruct, IUnknownStruct
    {
        internal RefererCookies(IStructHolder holder)
            : base(holder, 4106285525u)
        {
        }

        internal unsafe RefererCookies(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4106285525u)
        {
        }

        protected unsafe RefererCookies(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RefererCookies(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.safe_browser.RefererCookies* GetRefererCookiesPointer()
        {
            return (safe_banking.safe_browser.RefererCookies*)GetNativeValue();
        }

        public unsafe string RefererUrl
        {
            get
            {
                // Each get allocates a new string, so in loops over many records read it once into
                // a local.
                string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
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

            RefererCookies refererCookies = obj as RefererCookies;
            if (refererCookies == null)
            {
                return false;
            }

            bool result;
            // The URL check comes first and short-circuits, so the cookie lists are walked only
            // when the URLs are equal. The lists must then have the same length and order, so one
            // missing cookie makes the records unequal.
            if (RefererUrl == refererCookies.RefererUrl && RequestCookies.SequenceEqual(refererCookies.RequestCookies))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the URL and list reads have returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
