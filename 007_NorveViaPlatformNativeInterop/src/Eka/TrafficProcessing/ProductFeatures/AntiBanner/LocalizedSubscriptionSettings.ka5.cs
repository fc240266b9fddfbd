// Only the name of LocalizedSubscriptionSettings, for the native vector that Details/Vectors.cs wraps as LocalizedSubscriptionSettingsList. The class
// itself stands in src/Eka/TrafficProcessing/ProductFeatures/AntiBanner/1.cs, which is left out for now; when that file builds, this empty part
// joins it and adds nothing.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    public partial class LocalizedSubscriptionSettings
    {
    }
}
