/*
 * Wraps a native authorization-session parameter record whose only exposed field is a read-only
 * locale string at offset 0. On every access that string is read through Module1.afxy and passed
 * to the string constructor. Besides the holder and pointer constructors, a public constructor
 * allocates its own native record. Equals compares the locale text only.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 1796306928u)]
    public class AuthorizationSessionParams : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a fresh native record for this struct id through NativePragueStruct.Create and
        /// hands the resulting holder to the internal constructor, so managed code can build one
        /// with new.
        /// </summary>
        public AuthorizationSessionParams() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1796306928u)) {}

        internal AuthorizationSessionParams(IStructHolder holder) : base(holder, 1796306928u)
        {
        }

        internal unsafe AuthorizationSessionParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1796306928u)
        {
        }

        protected unsafe AuthorizationSessionParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AuthorizationSessionParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.AuthorizationSessionParams* v()
        {
            return (ucp.AuthorizationSessionParams*) this.m_holder.GetValue();
        }

        public unsafe String Locale
        {
            get
            {
                string result = new string(Module1.afxy((eka.types.ev*) this.m_holder.GetValue()));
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

            AuthorizationSessionParams other = obj as AuthorizationSessionParams;
            if (other == null)
            {
                return false;
            }

            bool equal;
            string otherLocale = other.Locale;
            // Each access to Locale builds a new string, so == here compares text content rather
            // than object identity.
            if (this.Locale == otherLocale)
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
