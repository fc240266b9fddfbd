/*
 * A separate view-model type with no members of its own. Its constructor passes the product type,
 * notification id, severity and commands unchanged to CustomNotificationViewModel.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class UnboundReasonLicenseNotificationViewModel : CustomNotificationViewModel
    {
        public UnboundReasonLicenseNotificationViewModel(ProductType productType, NotificationId notificationId, NotificationSeverity severity, IList<Service.NotificationCommand> commands)
            : base(productType, notificationId, severity, commands)
        {

        }
    }
}
