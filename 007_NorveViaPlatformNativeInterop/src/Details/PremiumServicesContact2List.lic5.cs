// The typed native list that PremiumServicesContact2's owner record reads (Eka/Ucp/Licensing), written as the other
// Details lists are (AgreementList.cs): a live view over the native vector, no items cached.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class PremiumServicesContact2List : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2>
    {
        public PremiumServicesContact2List(IStructHolder holder) : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2 this[int index]
        {
            get
            {
                return GetItemOrDispose(index);
            }
            set
            {
                UpdateItem(index, value);
            }
        }

        public override int Count
        {
            get
            {
                return StructHolder.IStructValue_Vector_Size_GetImpl();
            }
        }

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2 item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2 item)
        {
            InsertImpl(index, item);
        }
    }
}
