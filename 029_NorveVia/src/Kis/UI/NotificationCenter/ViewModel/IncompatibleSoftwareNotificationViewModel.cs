/*
 * Presents a recommendation about incompatible software, passing the product type, id, severity,
 * commands and optional customization data to a product-type-aware base and keeping only the
 * software count from the supplied data.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

/// <summary>
/// Internal, so it can only be created within this assembly.
/// </summary>
internal sealed class IncompatibleSoftwareNotificationViewModel : ProductTypeAwareCustomizableRecommendationViewModel
{
    public IncompatibleSoftwareNotificationViewModel(ProductType productType,
                                              IncompatibleSoftwareData incompatibleSoftwareData,
                                              NotificationId notification,
                                              NotificationSeverity severity,
                                              IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                              Option<CustomizedNotificationData> customizationData)
        : base(productType, notification, severity, commands, customizationData)
    {
        Guard.ArgumentIsNotNull(incompatibleSoftwareData);

        // Read once here; the get-only property keeps this value even if the data object changes
        // later.
        SoftwareCount = incompatibleSoftwareData.SoftwareCount;
    }

    public uint SoftwareCount { get; }
}
