// Constructors and fields of the Bl CheckInfo that its Equals compares and no file declares. The
// fields follow the facade CheckInfo's, in the order Equals names them (layout inferred from callers).
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class CheckInfo
    {
        // A new check record, for the callers that fill it through GetLicenseInfo(ref checkInfo).
        public CheckInfo()
        {
        }

        internal CheckInfo(IStructHolder holder) : base(holder, 2734988855u)
        {
        }

        internal unsafe CheckInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2734988855u)
        {
        }

        public SubscriptionStatus SubscriptionStatus => (SubscriptionStatus)F.U32(this, 1736);
        public string ProductType => F.Text(this, 1744);
        public FeatureSet FeatureSet => (FeatureSet)F.U32(this, 1776);
        public uint ProductTierId => F.U32(this, 1780);
    }
}
