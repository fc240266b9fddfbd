// The typed native list that CommercialLicenseInfo's owner record reads (Eka/Ucp/Licensing), written as the other
// Details lists are (AgreementList.cs): a live view over the native vector, no items cached.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class CommercialLicenseInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseInfo>
    {
        public CommercialLicenseInfoList(IStructHolder holder) : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseInfo this[int index]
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

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseInfo item)
        {
            InsertImpl(index, item);
        }
    }
}
