/*
 * Wraps a native RaVpn node record. Title copies the record's leading character buffer into a new
 * managed string on each read. Equals treats two nodes as equal when both Title and Address match.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_RaVpn_Node=ksc_settings_compatibility.RaVpn.Node;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn
{
    [NativeStructInfo(Id = 0x7563C087u)]
    public partial class Node : EkaStruct, IUnknownStruct
    {
        internal Node(IStructHolder holder)
            :base(holder, 0x7563C087u)
        {
        }

        /// <summary>
        /// Binds to an existing node at the pointer, such as an element inside a node collection.
        /// </summary>
        internal unsafe Node(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x7563C087u)
        {
            ;
        }

        protected unsafe Node(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected Node(IStructHolder holder, uint id): base(holder, id)
        {
        }


        internal unsafe ksc_settings_compatibility_RaVpn_Node* ToNativePointer()
        {
            return (ksc_settings_compatibility_RaVpn_Node*)GetNativeValue();
        }
        /// <summary>
        /// The returned string is a copy, so later changes to the native buffer do not show in a
        /// string that was already read.
        /// </summary>
        public unsafe string Title {
            get {
                // The character buffer sits at the start of the native value, so the pointer is
                // cast to the buffer type directly.
                var retVal_ = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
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
            var value_ = obj as Node;
            if(value_ == null)
            {
                return false;
            }
            // String == compares contents ordinally, so "Gate" and "gate" are different titles.
            var retVal_ = (Title == value_.Title &&
               Address == value_.Address);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
