/*
 * Supplies the AntiBanner settings list of allowed domains by filling in the hooks of the generic
 * `UrlsViewModel<DomainUrlItem>` base. Before an entered URL is stored, it is trimmed and reduced
 * to its primary domain by `PrimaryDomainGetterService`, and the result is written into an
 * `EnabledString16` together with the item's enabled flag. The same service decides when two list
 * items count as equal. The stored entries live in `TaskUserSettings.DomainWhiteList`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiBanner;

/// <summary>
/// View model for AllowedDomains
/// </summary>
[PartCreationPolicy(CreationPolicy.NonShared)]
public sealed class AllowedDomainsViewModel : UrlsViewModel<DomainUrlItem>
{
    /// <summary>
    /// Shared by the equality check and the conversion, so both compare and store URLs in the same
    /// primary-domain form.
    /// </summary>
    private readonly PrimaryDomainGetterService _primaryDomainGetter;
    private readonly Func<DomainUrlItem> _domainUrlItemFactory;

    public override UrlListType ListType { get; } = UrlListType.AllowedDomains;

    public AllowedDomainsViewModel(
        BackNavigationService backNavigationService,
        IPasswordAllowanceChecker passwordAllowanceChecker,
        ICommitableConfigurableValue<TaskUserSettings> settings,
        PrimaryDomainGetterService primaryDomainGetter,
        Func<DomainUrlItem> domainUrlItemFactory)
        : base(backNavigationService, passwordAllowanceChecker, settings)
    {
        _primaryDomainGetter = Guard.EnsureArgumentIsNotNull(primaryDomainGetter);
        _domainUrlItemFactory = Guard.EnsureArgumentIsNotNull(domainUrlItemFactory);
    }

    /// <summary>
    /// Two items match when the service judges their URLs to be the same domain, not when their raw
    /// text is equal.
    /// </summary>
    protected override bool IsEqualByKeyFields(DomainUrlItem item1, DomainUrlItem item2)
    {
        return _primaryDomainGetter.AreSameDomains(item1.Url, item2.Url);
    }

    protected override EnabledString16 ConvertListItemToSettingsItem(DomainUrlItem listItem)
    {
        // Trimming comes first, so surrounding spaces never reach the domain lookup and the trace
        // shows the trimmed input.
        var originalUrl = listItem.Url.Trim();
        // If this call throws, the method exits before tracing and no settings item is built.
        var url = _primaryDomainGetter.GetPrimaryDomainOrThrowIfNotOk(originalUrl);
        Tracer.TraceInformation($"AntiBanner: source url \"{originalUrl}\" converted to \"{url}\" primary domain");

        // The nested `Value = { ... }` initializer sets `Enabled` and `Value` on the object that
        // `Value` already returns; it does not assign a new object.
        return new EnabledString16
        {
            Value =
            {
                Enabled = listItem.Enabled,
                Value = url
            }
        };
    }

    protected override string GetSettingsName()
    {
        return "AntiBannerSettings.DomainWhiteList";
    }

    protected override DomainUrlItem CreateNewItem()
    {
        return _domainUrlItemFactory.Invoke();
    }

    protected override IList<EnabledString16> GetSettingsUrlsList(TaskUserSettings settings)
    {
        // A null settings object is rejected by the guard; otherwise the settings' own
        // `DomainWhiteList` instance is returned.
        return Guard.EnsureArgumentIsNotNull(settings).DomainWhiteList;
    }
}
