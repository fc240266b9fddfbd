/*
 * Shared base for share-license notification view models. It builds the manage-devices command
 * once in the constructor through an injected factory that receives this view model. It keeps only
 * the resulting command and not the behavior object.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;

[UiEventStatistics]
public abstract class ShareLicenseNotificationViewModel : InteractionObject,
    IManageDevicesCommandBehavior
{
    public ShareLicenseNotificationViewModel(
        Func<BaseViewModel, ManageDevicesCommandBehavior> manageDevicesCommandBehaviorFactory)
    {
        manageDevicesCommandBehaviorFactory.ArgumentIsNotNull();

        // This runs before the derived constructor bodies. The behavior only reads GetType()
        // later, when the command executes.
        ManageDevicesCommand = manageDevicesCommandBehaviorFactory(this)
            .ManageDevicesCommand;
    }

    public ICommand ManageDevicesCommand { get; }
}
