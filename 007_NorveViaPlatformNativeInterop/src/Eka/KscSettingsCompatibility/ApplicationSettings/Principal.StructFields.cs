/*
 * Wraps a native Principal record whose one exposed member is the Sid byte vector. Unlike the
 * other wrappers here, it can create its own native record with the public constructor; the
 * remaining overloads bind to an existing holder or address under type id 2122714816u or a
 * subclass id. Sid is read through a ByteVectorWrapper over this record's memory, and equality is
 * a byte-by-byte comparison of the two Sids.
 */
using NativeLayouts.types;
using ksc_settings_compatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [NativeStructInfo(Id = 2122714816u)]
    public class Principal : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record, as the password pages build a principal before they add it.
        /// </summary>
        public Principal() : this(NativePragueStruct.Create(2122714816u))
        {
        }

        /// <summary>
        /// Binds to an existing holder with the fixed type id.
        /// </summary>
        internal Principal(IStructHolder holder) : base(holder, 2122714816u)
        {
        }

        /// <summary>
        /// Used by PrincipalAllowedAreas.Principal to view a principal stored at a given address
        /// under another record's holder.
        /// </summary>
        internal unsafe Principal(IStructHolder owner, void* pointer) : base(owner, pointer, 2122714816u)
        {
        }

        protected unsafe Principal(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Principal(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// The cast does not check the layout; the Sid getter depends on it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.Principal* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.Principal* result = (ksc_settings_compatibility.ApplicationSettings.Principal*)GetNativeValue();
            return result;
        }

        public unsafe IList<byte> Sid
        {
            get
            {
                // The Sid vector is reached from this record's typed pointer.
                // StructHolderFieldReference pairs that address with m_holder before
                // ByteVectorWrapper exposes it as IList<byte>.
                void* ptr = GetNativePointer();
                StructHolderFieldReference holder = new StructHolderFieldReference(m_holder, ptr);
                // Each read creates a new list wrapper over the same native field.
                ByteVectorWrapper result = new ByteVectorWrapper(holder);
                GC.KeepAlive(this);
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
            Principal principal = obj as Principal;
            if (principal == null)
            {
                return false;
            }
            // SequenceEqual checks length and then bytes in order. Two empty Sids are equal, while
            // Sids {1,2} and {1,2,3} are not. No other member takes part in equality.
            bool result = Enumerable.SequenceEqual<byte>(Sid, principal.Sid);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
