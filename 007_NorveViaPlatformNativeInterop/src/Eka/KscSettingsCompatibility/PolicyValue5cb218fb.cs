/*
 * Wraps a native policy cell that holds a list of RaVpn nodes. On each read, Value builds a
 * VpnNodeCollection from the holder and the cell's native address. Equals compares the two lists
 * element by element through Node.Equals and then checks Mandatory and Locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_LargeBlock14=ksc_settings_compatibility.LargeBlock14;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x5CB218FB)]
    public partial class PolicyValue5cb218fb : EkaStruct, IUnknownStruct
    {
        internal PolicyValue5cb218fb(IStructHolder holder)
            :base(holder, 0x5CB218FB)
        {
        }

        /// <summary>
        /// Binds to a cell at an existing native address under this type's id.
        /// </summary>
        internal unsafe PolicyValue5cb218fb(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x5CB218FB)
        {
            ;
        }

        protected unsafe PolicyValue5cb218fb(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected PolicyValue5cb218fb(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue as the native block type, without checking
        /// the id.
        /// </summary>
        internal unsafe ksc_settings_compatibility_LargeBlock14* ToNativePointer()
        {
            return (ksc_settings_compatibility_LargeBlock14*)GetNativeValue();
        }
        public unsafe System.Collections.Generic.IList< NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Node> Value {
            get {
                void *tx = GetNativeValue();
                // Returns a new collection object on every read, so two reads are never the same
                // reference.
                var retVal_ = new VpnNodeCollection(new StructHolderFieldReference(m_holder, tx));
                // Keeps this wrapper reachable while the raw pointer is in use.
                GC.KeepAlive(this);
                return retVal_;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var value_ = obj as PolicyValue5cb218fb;
            if(value_ == null)
            {
                return false;
            }
            var __1_val = value_.Value;
            // SequenceEqual compares nodes in order through Node's Equals override, so each pair
            // must match on Title and Address, and lists of lengths 2 and 3 are unequal whatever
            // the flags are.
            var retVal_ = (Value.SequenceEqual(__1_val) &&
               Mandatory == value_.Mandatory &&
               Locked == value_.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
