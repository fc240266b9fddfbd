/*
 * Exposes the SocialNetwork vector behind an IStructHolder as a list. The size is fetched from the
 * holder on every Count read, and element work is delegated to VectorWrapperBase.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class SocialNetworkList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.SocialNetwork>
    {
        public SocialNetworkList(IStructHolder holder) : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.SocialNetwork this[int index]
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

        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.SocialNetwork item)
        {
            // Add inserts at the current Count, the end of the list, without Insert's check.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.SocialNetwork item)
        {
            // With 2 entries, 0 to 2 pass and 3 throws ArgumentOutOfRangeException.
            if ((index < 0) || (index > Count))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
