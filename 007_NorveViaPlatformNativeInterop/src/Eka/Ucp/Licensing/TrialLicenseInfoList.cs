// The list over the native trial-license vector that DaldarioAvailabilityResult.TrialAvailability hands out
// (the file names it and no file declares it), as the licensing facade's FieldVectorCollection lists are made:
// items, count and changes go through VectorWrapperBase, whose native vector calls are the host stand-in.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    internal sealed class TrialLicenseInfoList : VectorWrapperBase<TrialLicenseInfo>
    {
        public TrialLicenseInfoList(IStructHolder holder) : base(holder) { }

        public override void Add(TrialLicenseInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, TrialLicenseInfo item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
