/*
 * Supplies the AntiBanner list of trusted URLs by filling in the hooks of the generic
 * `UrlsViewModel<UrlItem>` base. It overrides neither item equality nor item-to-settings
 * conversion, so whatever the base does for those applies here unchanged. New rows come from an
 * injected factory, and the stored entries are read from
 * `TaskUserSettings.RequestUrlMaskWhiteList`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiBanner;

/// <summary>
/// View model for the list of "trusted addresses"
/// </summary>
[PartCreationPolicy(CreationPolicy.NonShared)]
public sealed class AllowedUrlsViewModel : UrlsViewModel<UrlItem>
{
    /// <summary>
    /// Each call produces the item used for a new row, so rows do not share one instance unless the
    /// factory returns one.
    /// </summary>
    private readonly Func<UrlItem> _urlItemFactory;

    public override UrlListType ListType { get; } = UrlListType.Allowed;

    public AllowedUrlsViewModel(
        BackNavigationService backNavigationService,
        IPasswordAllowanceChecker passwordAllowanceChecker,
        ICommitableConfigurableValue<TaskUserSettings> settings,
        Func<UrlItem> urlItemFactory)
        : base(backNavigationService, passwordAllowanceChecker, settings)
    {
        _urlItemFactory = Guard.EnsureArgumentIsNotNull(urlItemFactory);
    }

    protected override UrlItem CreateNewItem()
    {
        return _urlItemFactory.Invoke();
    }

    /// <summary>
    /// The settings name differs from the property returned by `GetSettingsUrlsList`; the two must
    /// be kept in step by hand.
    /// </summary>
    protected override string GetSettingsName()
    {
        return "AntiBannerSettings.UrlWhiteList";
    }

    protected override IList<EnabledString16> GetSettingsUrlsList(TaskUserSettings settings)
    {
        // Returns the settings' own list instance after rejecting null settings.
        return Guard.EnsureArgumentIsNotNull(settings).RequestUrlMaskWhiteList;
    }
}
