/*
 * Exposes a native password settings struct, presenting its areas as an IList of AreaEnabled
 * wrappers. Each read of Areas builds a fresh AreaEnabledList from a field reference that pairs
 * the shared m_holder with the native address, so the list works against the same holder as this
 * wrapper. Equals compares the Areas lists in order, then Enabled and Password.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 3941952605)]
    public partial class PasswordSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id; the protected ones let a subclass pass
        /// a different id to the base.
        /// </summary>
        internal PasswordSettings(IStructHolder holder) : base(holder, 3941952605)
        {
        }

        internal unsafe PasswordSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3941952605)
        {
        }

        protected unsafe PasswordSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PasswordSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the wrapped address to the native bl.PasswordSettings layout without copying.
        /// </summary>
        internal unsafe bl.PasswordSettings* ToPasswordNativePointer()
        {
            return (bl.PasswordSettings*)GetNativeValue();
        }

        public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.AreaEnabled> Areas {
            get {
                // There is no setter. Every get builds a new list object, so two reads return
                // different list instances even when the native data has not changed.
                var ret = GetNativeValue(); var result = new global::NorveVia.Platform.NativeInterop.Details.AreaEnabledList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ret)); System.GC.KeepAlive(this); return result;
            }
            
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PasswordSettings;
            if (other == null)
            {
                return false;
            }

            // SequenceEqual walks both lists in order and compares items with AreaEnabled.Equals.
            // Lists of different length, or the same areas in a different order, are unequal.
            var result = Areas.SequenceEqual(other.Areas) && Enabled == other.Enabled && Password == other.Password;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
