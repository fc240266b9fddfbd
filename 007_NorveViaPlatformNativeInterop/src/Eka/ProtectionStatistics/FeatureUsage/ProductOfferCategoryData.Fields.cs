using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The identifier constructors (as 054's NotificationCenter_Objects.Constructors.cs writes them for
    // the other offer records) and the category name, which follows OfferId (144 plus one 32-byte string).
    public partial class ProductOfferCategoryData
    {
        internal ProductOfferCategoryData(IStructHolder holder) : base(holder, 2526774280u)
        {
        }

        internal unsafe ProductOfferCategoryData(IStructHolder owner, void* pointer) : base(owner, pointer, 2526774280u)
        {
        }

        protected unsafe ProductOfferCategoryData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProductOfferCategoryData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe String ProductCategoryName
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 176))); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 176), value); GC.KeepAlive(this);
            }
        }
    }
}
