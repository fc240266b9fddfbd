/*
 * Share-license notification view model for the extend-offer variant. It exposes the button
 * wrapper's command as ExtendedOfferCommand and adds the content identifier to the shown and click
 * statistics events. The identifier is parsed once with Guid.TryParse, so a missing or malformed
 * ContentId leaves it as Guid.Empty instead of throwing. The wrapper is built by an injected
 * factory from the same settings and default flag.
 */
using System;
using NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;

public sealed class ExtendDefaultShareLicenseNotificationViewModel : ShareLicenseNotificationViewModel, IUiEventModifierForShown, IUiEventModifierForCommandClick
{
    /// <summary>
    /// Guid.Empty when ContentId did not parse, for example an empty string or "abc".
    /// </summary>
    private readonly System.Guid _contentId;
    private readonly ExtendApplicationButtonSettingsWrapper _extendApplicationButtonSettingsWrapper;

    public ExtendDefaultShareLicenseNotificationViewModel(
        Func<BaseViewModel, ManageDevicesCommandBehavior> manageDevicesCommandBehaviorFactory,
        ExtendApplicationButtonSettings extendApplicationButtonSettingsContent,
        bool isExtendApplicationButtonSettingsDefault,
        Func<ExtendApplicationButtonSettings, bool, ExtendApplicationButtonSettingsWrapper>
            extendApplicationButtonSettingsWrapperFactory)
        : base(manageDevicesCommandBehaviorFactory)
    {
        extendApplicationButtonSettingsContent.ArgumentIsNotNull();
        extendApplicationButtonSettingsWrapperFactory.ArgumentIsNotNull();
        Guid.TryParse(extendApplicationButtonSettingsContent.ContentId, out _contentId);
        // Whether this step throws depends on the factory; the wrapper constructor parses
        // ContentId with Guid.Parse.
        _extendApplicationButtonSettingsWrapper = extendApplicationButtonSettingsWrapperFactory(
            extendApplicationButtonSettingsContent,
            isExtendApplicationButtonSettingsDefault);
    }

    /// <summary>
    /// Resolved on each read from the wrapper, which creates its command once, so bindings always
    /// get the same instance.
    /// </summary>
    public System.Windows.Input.ICommand ExtendedOfferCommand => _extendApplicationButtonSettingsWrapper.OpenUrlCommand;


    /// <summary>
    /// Every window-shown event built for this view model gets the content identifier as
    /// ProductWindowShownData.
    /// </summary>
    public void ModifyWindowShownEvent(UiEventBuilder builder)
    {
        builder.SetData(new ProductWindowShownData { ContentID = _contentId });
    }

    /// <summary>
    /// The command argument is not inspected, so the same content identifier is attached to clicks
    /// on any command of this view model.
    /// </summary>
    public void ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        builder.SetData(new WindowElementActionData { ContentID = _contentId });
    }
}
