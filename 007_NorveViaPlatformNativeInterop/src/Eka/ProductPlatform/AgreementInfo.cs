/*
 * Wraps a native record that bundles an agreement with its acceptance data and a path. The
 * Agreement property hands out an Agreement wrapper over the embedded native field that shares
 * this object's holder, or copies a given agreement into that field. Equals compares the nested
 * records through their own Equals and compares the path with ==.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;

    [NativeStructInfo(Id = 0x6F61_71D7)]
    public partial class AgreementInfo : EkaStruct, IUnknownStruct
    {
        internal AgreementInfo(IStructHolder holder)
            : base(holder, 0x6F61_71D7)
        {
        }

        internal unsafe AgreementInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x6F61_71D7)
        {
        }

        protected unsafe AgreementInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AgreementInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product_platform.AgreementInfo* GetNativeStruct()
        {
            return (product_platform.AgreementInfo*)GetNativeValue();
        }

        public unsafe Agreement Agreement
        {
            get
            {
                // Returns a fresh wrapper on each call over the m_Agreement field of this struct,
                // so reading Agreement.Id sees this record's current data.
                var nPtr = &GetNativeStruct()->m_Agreement;
                return new Agreement(m_holder, nPtr);
            }
            set
            {
                // A null value throws when NativeValue is read. CopyAgreement fills this record's
                // field from the given agreement, and both wrappers stay reachable until it
                // returns.
                NativeModule.CopyAgreement(&GetNativeStruct()->m_Agreement, (licensing.agreements.Agreement*)value.NativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as AgreementInfo;
            if (other == null)
            {
                return false;
            }

            return Agreement.Equals(other.Agreement)
                && AcceptanceFact.Equals(other.AcceptanceFact)
                && Path == other.Path;
        }
    }
}
