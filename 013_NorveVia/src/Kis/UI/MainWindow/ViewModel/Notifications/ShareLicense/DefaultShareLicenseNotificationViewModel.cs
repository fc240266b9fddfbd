/*
 * A concrete share-license notification view model that adds nothing of its own; it hands the
 * factory for manage-devices command behaviors straight to the base class.
 */
using System;
using NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;
using NorveVia.UI.Framework.Mvvm;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense
{
    public sealed class DefaultShareLicenseNotificationViewModel : ShareLicenseNotificationViewModel
    {
        public DefaultShareLicenseNotificationViewModel([NotNull] Func<BaseViewModel, ManageDevicesCommandBehavior> manageDevicesCommandBehaviorFactory)
            : base(manageDevicesCommandBehaviorFactory)
        {
        }
    }
}
