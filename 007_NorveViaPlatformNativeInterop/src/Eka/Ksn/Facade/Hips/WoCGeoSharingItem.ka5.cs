// Only the name of WoCGeoSharingItem, for the native vector that Details/Vectors.cs wraps as WoCGeoSharingItemList. The class
// itself stands in src/Eka/Ksn/Facade/Hips/NorveVia.Platform.Legacy.Eka.Ksn.Facade.Hips.cs, which is left out for now; when that file builds, this empty part
// joins it and adds nothing.
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips
{
    public partial class WoCGeoSharingItem
    {
    }
}
