/*
 * Converts license data into the action type and product image the license UI shows. The action
 * depends on the key type and subscription term, and the image on the notification severity.
 */
namespace NorveVia.Kis.UI.Licensing.Converters
{
    using NorveVia.Kis.UI.Licensing.Enums;
    using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.UI.Framework.Exceptions;

    public sealed class ProductLicenseManagerConverter
    {
        public ShowMyDaldarioActionType ConvertToShowMyDaldarioActionType(KeyType licenseType, bool isSubcriptionTerm)
        {
            // Trial always maps to Manage; for any other key type a subscription term chooses
            // Renew, and otherwise the result is Activate.
            return licenseType == KeyType.Trial
                ? ShowMyDaldarioActionType.Manage
                : isSubcriptionTerm
                    ? ShowMyDaldarioActionType.Renew
                    : ShowMyDaldarioActionType.Activate;
        }

        public ProductImageType ConvertToProductImageType(BaseLicenseStatusViewModel notification)
        {
            ProductImageType productImageType;
            // With no notification the normal image is shown rather than failing.
            if (notification == null)
            {
                productImageType = ProductImageType.Normal;
            }
            else
            {
                switch (notification.Severity)
                {
                    case LicenseStateSeverity.Good:
                    case LicenseStateSeverity.Informational:
                        productImageType = ProductImageType.Normal;
                        break;
                    case LicenseStateSeverity.Warning:
                        productImageType = ProductImageType.Warning;
                        break;
                    case LicenseStateSeverity.Critical:
                        // Critical severity is the only case split further: a suspended
                        // subscription gets its own paused image instead of the generic critical
                        // one.
                        if (notification.IsSuspendedSubscription)
                        {
                            productImageType = ProductImageType.SubscriptionPaused;
                        }
                        else
                        {
                            productImageType = ProductImageType.Critical;
                        }
                        break;
                    default:
                        // A severity value outside the four handled members throws, so a newly
                        // added enum member must be mapped here.
                        throw new UnexpectedValueException(notification.Severity);
                }
            }

            return productImageType;
        }
    }
}
