/*
 * Wraps a native identity-provider record with a string id at offset 0, four one-byte flags at
 * offsets 32 to 35, and two more strings at 36 and 68. The strings are read-only and produced by
 * Module1.ybf from the field address. The flags can be read and written in place. Every accessor
 * looks up the record address anew through m_holder.GetValue() and then calls GC.KeepAlive, so the
 * wrapper is not collected while native memory is being read or written. Equals compares all seven
 * fields in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 743030920u)]
    public class ExternalIdentityProvider2 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors attach to an existing holder or native pointer. The
        /// protected pair take an explicit id for derived struct types.
        /// </summary>
        internal ExternalIdentityProvider2(IStructHolder holder) : base(holder, 743030920u)
        {
        }

        internal unsafe ExternalIdentityProvider2(IStructHolder owner, void* pointer) : base(owner, pointer, 743030920u)
        {
        }

        protected unsafe ExternalIdentityProvider2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ExternalIdentityProvider2(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.ExternalIdentityProvider2* v()
        {
            return (ucp.ExternalIdentityProvider2*) this.m_holder.GetValue();
        }

        public unsafe String Id
        {
            get
            {
                // ybf's return value is used directly as the string, whereas the other wrappers
                // here pass afxy's result to the string constructor.
                string result = Module1.ybf((eka.types.ev*) this.m_holder.GetValue());
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        /// <summary>
        /// The flags take one byte each at consecutive offsets 32, 33, 34 and 35. Any nonzero byte
        /// reads as true and the setter writes exactly 1 or 0, so writing one flag never touches
        /// its neighbours.
        /// </summary>
        public unsafe bool IsProhibited
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                bool result = *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 32) != 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
                {
                    *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 32) = (sbyte) (value ? 1 : 0);
                    GC.KeepAlive((object) this);
                    GC.KeepAlive((object) this);
                }
        }

        public unsafe bool IsRestricted
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                bool result = *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 33) != 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
                {
                    *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 33) = (sbyte) (value ? 1 : 0);
                    GC.KeepAlive((object) this);
                    GC.KeepAlive((object) this);
                }
        }

        public unsafe bool IsActiveFlowAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                bool result = *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 34) != 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
                {
                    *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 34) = (sbyte) (value ? 1 : 0);
                    GC.KeepAlive((object) this);
                    GC.KeepAlive((object) this);
                }
        }

        /// <summary>
        /// Nothing here ties this flag to the URL string at offset 36: setting the flag leaves that
        /// string unchanged.
        /// </summary>
        public unsafe bool IsOidcAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                bool result = *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 35) != 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
                {
                    *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 35) = (sbyte) (value ? 1 : 0);
                    GC.KeepAlive((object) this);
                    GC.KeepAlive((object) this);
                }
        }

        public unsafe String OidcAuthorizeUrl
        {
            get
            {
                // There are 32 bytes between this field and the next string at 68, the same
                // spacing as between the id at 0 and the flags at 32.
                string result = Module1.ybf((eka.types.ev*) ((IntPtr) this.m_holder.GetValue() + 36));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe String AuthUnavailableHelpUrl
        {
            get
            {
                string result = Module1.ybf((eka.types.ev*) ((IntPtr) this.m_holder.GetValue() + 68));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ExternalIdentityProvider2 other = obj as ExternalIdentityProvider2;
            if (other == null)
            {
                return false;
            }

            bool equal;
            string otherId = other.Id;
            string otherHelpUrl, otherAuthorizeUrl;
            // Fields are compared in declaration order and the test stops at the first mismatch.
            // The two URL strings are read from other before the matching value from this, which
            // changes only evaluation order, not the result. Strings compare by content, and two
            // nulls are equal.
            if ((this.Id == otherId) && (this.IsProhibited == other.IsProhibited) && (this.IsRestricted == other.IsRestricted) && (this.IsActiveFlowAvailable == other.IsActiveFlowAvailable) && (this.IsOidcAvailable == other.IsOidcAvailable) && ((otherAuthorizeUrl = other.OidcAuthorizeUrl) == this.OidcAuthorizeUrl) && ((otherHelpUrl = other.AuthUnavailableHelpUrl) == this.AuthUnavailableHelpUrl))
            {
                equal = true;
            }
            else
            {
                equal = false;
            }

            GC.KeepAlive((object) this);
            GC.KeepAlive((object) obj);
            return equal;
        }
    }
}
