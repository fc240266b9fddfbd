/*
 * Wraps a native struct holding a list of network access block entries and exposes it as a list
 * read in place through the struct holder. The BlockList getter wraps the field at offset zero of
 * the native struct. Equals treats two instances as equal when their block lists match element by
 * element in the same order.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 169
// ReSharper disable once CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
    /// <summary>
    /// The same id appears in the attribute and in both internal constructors. A derived type uses
    /// the protected constructors to pass a different one.
    /// </summary>
    [NativeStructInfo(Id = 2416156635u)]
    public unsafe class BlockingInformationList : EkaStruct, IUnknownStruct
    {
        internal BlockingInformationList(IStructHolder holder) : base(holder, 2416156635u) { }

        internal BlockingInformationList(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2416156635u) { }

        protected BlockingInformationList(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected BlockingInformationList(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// v casts the holder's current pointer to the native type without checking it.
        /// </summary>
        internal product.nsb.BlockingInformationList* v()
        {
            return (product.nsb.BlockingInformationList*)(m_holder.GetValue());
        }
        //list of blocking information container
        public IList<NetworkAccessBlockInformation> BlockList
        {
            get
            {
                void* ptr = m_holder.GetValue();
                // A new NetworkAccessBlockInformationList is built on every read, each one over
                // the same holder and address.
                var r = new NetworkAccessBlockInformationList(new StructHolderFieldReference(m_holder, ptr));
                
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or a non-matching type returns false before any native memory is read.
            if (obj == null) return false;
            var rhs = obj as BlockingInformationList;
            if (rhs == null) return false;

            // Two empty block lists compare equal, and lists with the same entries in a different
            // order do not.
            var r = BlockList.SequenceEqual(rhs.BlockList);
            
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
