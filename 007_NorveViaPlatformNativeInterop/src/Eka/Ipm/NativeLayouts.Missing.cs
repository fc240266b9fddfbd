// Layout fields of ipm structs that this folder's wrappers read. The real offsets are unknown: the layout
// is inferred from the callers (the CustomizableItem base first, then the fields in the order Page's
// Equals touches them).
namespace ipm
{
    public unsafe partial struct Page
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal byte show;
        internal global::NativeLayouts.types.NativeCharBuffer content_uri;
        internal global::product_platform.ipm.WindowDisplaySettings window_display_settings;
    }
}
