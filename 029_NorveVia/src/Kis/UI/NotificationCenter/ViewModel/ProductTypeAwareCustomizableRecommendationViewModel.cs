/*
 * Customizable notification view model that also records the product type for views to read. The
 * notification id, severity, commands and optional customization data all go straight to the base
 * class.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public class ProductTypeAwareCustomizableRecommendationViewModel : CustomizableNotificationViewModel
    {
        public ProductTypeAwareCustomizableRecommendationViewModel(ProductType productType, NotificationId notification, NotificationSeverity severity, IList<NotificationCommand> commands,
                                                                   Option<CustomizedNotificationData> custonizationData)
                    : base(notification, severity, commands, custonizationData)
        {
            // Stored as given; this class makes no check on the value.
            ProductType = productType;
        }

        public ProductType ProductType
        {
            get;
        }
    }
}
