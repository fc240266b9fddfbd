/*
 * Declares a native license notification as a CustomizableItem subtype with no fields of its own;
 * NativePointer reinterprets the wrapped address as the native license-notification struct type.
 */
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    [NativeStructInfo(Id = 2521109998)]
    public unsafe class LicenseNotification : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal ipm.license_notification.LicenseNotification* NativePointer()
        {
            return ((ipm.license_notification.LicenseNotification*)(GetNativeValue()));
        }
    }
}
