/*
 * Wraps a native request struct that carries a list of agreement items, read in place through the
 * struct holder. Each time the Agreements getter runs, it builds a new list view over offset zero
 * of the native struct. Equals compares two requests by those lists, element by element.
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
    [NativeStructInfo(Id = 1033853970u)]
    public unsafe class SmuAgreementsRequest : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The constructors differ only in whether a raw pointer is passed alongside the holder and
        /// whether the id is fixed here or supplied by a derived type.
        /// </summary>
        internal SmuAgreementsRequest(IStructHolder holder) : base(holder, 1033853970u) { }

        internal SmuAgreementsRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1033853970u) { }

        protected SmuAgreementsRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected SmuAgreementsRequest(IStructHolder holder, uint id) : base(holder, id) { }

        internal product.kart.smu.SmuAgreementsRequest* v()
        {
            return (product.kart.smu.SmuAgreementsRequest*)(m_holder.GetValue());
        }
        //message specific parameters
        public IList<SmuAgreementItem> Agreements
        {
            get
            {
                void* ptr = m_holder.GetValue();
                // A new SmuAgreementItemList is created on every access, so repeated reads return
                // distinct list objects over the same holder memory.
                var r = new SmuAgreementItemList(new StructHolderFieldReference(m_holder, ptr));
                
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var rhs = obj as SmuAgreementsRequest;
            if (rhs == null) return false;

            // Both lists are rebuilt here. Order matters, and two empty agreement lists count as
            // equal.
            var r = Agreements.SequenceEqual(rhs.Agreements);
            
            // Keeping obj alive as well as this keeps the other wrapper reachable while its list
            // is enumerated.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
