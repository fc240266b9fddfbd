/*
 * Wraps a native safe-browser cookie record and compares cookies field by field. Name is read by
 * copying native text into a managed string. Equality checks Name, Value, Domain, Path, Secure,
 * HttpOnly and ExpirationDate in that order and stops at the first mismatch.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    [NativeStructInfo(Id = 2418345133u)]
    public partial class Cookie : EkaStruct, IUnknownStruct
    {
        internal Cookie(IStructHolder holder)
            : base(holder, 2418345133u)
        {
        }

        internal unsafe Cookie(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2418345133u)
        {
        }

        protected unsafe Cookie(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Cookie(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.safe_browser.Cookie* GetCookiePointer()
        {
            return (safe_banking.safe_browser.Cookie*)GetNativeValue();
        }

        public unsafe string Name
        {
            get
            {
                // new string copies the characters, so the returned Name won't follow later
                // changes to the native buffer.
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

            Cookie cookie = obj as Cookie;
            if (cookie == null)
            {
                return false;
            }

            bool result;
            // Name uses ordinal, case-sensitive string ==, so "SID" and "sid" differ. The
            // remaining members go through their own Equals.
            if (Name == cookie.Name && Value.Equals(cookie.Value) && Domain.Equals(cookie.Domain) && Path.Equals(cookie.Path) && Secure.Equals(cookie.Secure) && HttpOnly.Equals(cookie.HttpOnly) && ExpirationDate.Equals(cookie.ExpirationDate))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until every property read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
