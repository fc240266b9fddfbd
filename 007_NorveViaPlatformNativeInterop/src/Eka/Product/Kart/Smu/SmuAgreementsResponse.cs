/*
 * Wraps a native response struct holding a list of agreement items, read in place through the
 * struct holder. The Agreements getter wraps the field at offset zero in a fresh typed list on
 * each call. Equals treats two responses as equal when those lists match element by element in the
 * same order.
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
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu
{
    [NativeStructInfo(Id = 2051127524u)]
    public unsafe class SmuAgreementsResponse : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This id must match the one in the NativeStructInfo attribute. Derived types can pass
        /// another id through the protected constructors.
        /// </summary>
        internal SmuAgreementsResponse(IStructHolder holder) : base(holder, 2051127524u) { }

        internal SmuAgreementsResponse(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2051127524u) { }

        protected SmuAgreementsResponse(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected SmuAgreementsResponse(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// v reinterprets the holder's current pointer as the native response type without any
        /// check.
        /// </summary>
        internal product.kart.smu.SmuAgreementsResponse* v()
        {
            return (product.kart.smu.SmuAgreementsResponse*)(m_holder.GetValue());
        }
        //message specific parameters
        public IList<SmuAgreementItem> Agreements
        {
            get
            {
                void* ptr = m_holder.GetValue();
                // The field reference pairs the holder with the field address, so the list reads
                // through the same holder as this wrapper.
                var r = new SmuAgreementItemList(new StructHolderFieldReference(m_holder, ptr));
                
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or an object of another type returns false before any list is built.
            if (obj == null) return false;
            var rhs = obj as SmuAgreementsResponse;
            if (rhs == null) return false;

            // SequenceEqual stops at the first differing item or length mismatch.
            var r = Agreements.SequenceEqual(rhs.Agreements);
            
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
