// The item type of the native vector that Details/Vectors.cs wraps as SubscriptionSettingsList. No interop file declares
// it in this namespace (a Pelnelix-side wrapper of that name stands in Pelnelix/TrafficProcessing/ProductFeatures/AntiBanner/SubscriptionSettings.cs), and no caller reads its fields yet, so only the wrapper's shape
// is written; the code gives no native struct id for it, so it takes none of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    public partial class SubscriptionSettings : EkaStruct, IUnknownStruct
    {
        protected unsafe SubscriptionSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
    }
}
