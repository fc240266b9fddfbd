using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;RegistryRecord&gt; of the product catalog's registry.
    /// </summary>
    internal class ProductRegistryRecordVector : VectorWrapperReferenceBase<RegistryRecord>
    {
        public ProductRegistryRecordVector(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(RegistryRecord item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, RegistryRecord item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
    }
}
