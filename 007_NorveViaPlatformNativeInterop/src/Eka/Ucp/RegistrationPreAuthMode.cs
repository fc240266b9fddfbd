/*
 * Wraps a native registration pre-auth record whose only exposed field is a list of factor names
 * at offset 0. The getter builds a new sx over a StructHolderFieldReference to that field on each
 * call. Equals compares two such lists element by element, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 2387458510u)]
    public class RegistrationPreAuthMode : EkaStruct, IUnknownStruct
    {
        internal RegistrationPreAuthMode(IStructHolder holder) : base(holder, 2387458510u)
        {
        }

        internal unsafe RegistrationPreAuthMode(IStructHolder owner, void* pointer) : base(owner, pointer, 2387458510u)
        {
        }

        protected unsafe RegistrationPreAuthMode(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RegistrationPreAuthMode(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.RegistrationPreAuthMode* v()
        {
            return (ucp.RegistrationPreAuthMode*) this.m_holder.GetValue();
        }

        public unsafe IList<String> AvailableAuthFactors
        {
            get
            {
                // The field starts at the record's first byte, so its address is the holder's
                // value itself. AuthorizationSessionState's list at offset 144 is built the same
                // way.
                void* @field = (void*) this.m_holder.GetValue();
                sx list = new sx(new StructHolderFieldReference(this.m_holder, @field));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return list;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            RegistrationPreAuthMode other = obj as RegistrationPreAuthMode;
            if (other == null)
            {
                return false;
            }

            bool equal;
            IList<String> otherFactors = other.AvailableAuthFactors;
            // SequenceEqual compares elements in order with default string equality, so two empty
            // lists are equal and lists of different lengths are not.
            if (this.AvailableAuthFactors.SequenceEqual(otherFactors))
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
