/*
 * Read-only wrapper over a native record of two strings: a token type at byte 0 and the user token
 * at byte 32. Each getter copies the native characters into a new managed string, which stays
 * usable after the wrapper is gone. Equality compares both strings ordinally.
 */
using System;
using NorveVia;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 4119384959u)]
    public class AuthenticationToken : EkaStruct, IUnknownStruct
    {
        internal AuthenticationToken(IStructHolder holder) : base(holder, 4119384959u) {}

        internal unsafe AuthenticationToken(IStructHolder owner, void* pointer) : base(owner, pointer, 4119384959u) {}

        protected unsafe AuthenticationToken(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected AuthenticationToken(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.AuthenticationToken* v()
        {
            return (ucp.AuthenticationToken*)m_holder.GetValue();
        }

        public unsafe string TokenType
        {
            get
            {
                // The token type is the first field, so no offset is added.
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)m_holder.GetValue()));
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe string UserToken
        {
            get
            {
                // The second string starts at byte 32, one 32-byte slot after the first.
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)((byte*)m_holder.GetValue()+32)));
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            AuthenticationToken other = obj as AuthenticationToken;
            if (ReferenceEquals(other, null)) return false;
            // Both strings must match. UserToken is read only if TokenType matches.
            bool result = TokenType == other.TokenType && UserToken == other.UserToken;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
