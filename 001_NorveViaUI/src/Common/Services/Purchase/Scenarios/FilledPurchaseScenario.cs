/*
 * Collects the purchase statistics for one scenario: scenario type, timed view tags, the control
 * that led to purchase, the IPM content shown, a license id and a tracking id. Callers chain the
 * Add/Set methods, each of which mutates the single PurchaseStatistics instance and returns this.
 * GenerateStatistics then stamps the time and tracking id and returns that same instance. Later
 * calls keep changing the object that was handed out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ActionControlType = NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.ActionControlType;

namespace NorveVia.UI.Common.Services.Purchase.Scenarios;

public sealed class FilledPurchaseScenario : PurchaseScenario
{
    /// <summary>
    /// The key is matched with IsAssignableFrom, so a subtype of a listed type reports that type's
    /// title. For example, a class derived from NewsItem is reported as "NewsSettings".
    /// </summary>
    private static readonly Dictionary<Type, string> ContentTypeTitles = new()
    {
        { typeof(EndOfLicensePage), "EndOfLicenseSettings" },
        { typeof(ApplicationAction), "ApplicationButtonSettings" },
        { typeof(UpgradeProtectionPage), "UpgradeProtectionPage" },
        { typeof(LicenseNotification), "LicenseNotification" },
        { typeof(NewsItem), "NewsSettings" },
        { typeof(MidTermUpgrade), "MidTermUpgrade" },
        { typeof(ExtendApplicationButtonSettings), "ExtendApplicationButtonSettings" },
        { typeof(RecommendationCustomization), "RecommendationCustomization" },
        { typeof(RetailToSubscription), "RetailToSubscription" },
        { typeof(TryTierButton), "TryTierButton" },
        { typeof(SidebarButtonSettings), "SidebarButtonSettings" },
        { typeof(CustomToast), "ToastNotification" }
    };

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("PurchaseStatistics");
    /// <summary>
    /// When this is null, each GenerateStatistics call creates a fresh tracking id. Once it is set,
    /// every later call reuses it.
    /// </summary>
    private Guid? _customTrackingId = null;

    public FilledPurchaseScenario(string scenarioType)
    {
        Guard.ArgumentIsNotNullOrEmpty(scenarioType);

        _statistics = new PurchaseStatistics
        {
            ScenarioType = scenarioType,
            ActionControlType = ActionControlType.UnknownControl
        };

        Tracer.TraceInformation($"Create statistics {scenarioType}");
    }

    private readonly PurchaseStatistics _statistics = new();

    public override Guid? CustomTrackingId => _customTrackingId;

    public override Guid ContentId
    {
        get
        {
            // When parsing fails, including on a null ContentId, TryParse leaves guid as
            // Guid.Empty, so this property never throws.
            Guid.TryParse(_statistics.ContentId, out Guid guid);
            return guid;
        }
    }

    public override bool IsEmpty { get; } = false;

    public override PurchaseScenario AddViewTag(string viewTag)
    {
        Guard.ArgumentIsNotNullOrEmpty(viewTag);

        Tracer.TraceInformation($"Add tag {viewTag} to statistics {_statistics.ScenarioType}");

        // Events are appended in call order with a UTC timestamp. Repeated tags are kept as
        // separate events.
        _statistics.ScenarioEvents.Add(new GuiEvent { EventDescription = viewTag, EventTimestamp = DateTime.UtcNow });

        return this;
    }

    public override PurchaseScenario AddIpmContent(CustomizableItem content, bool isDefaultContent) =>
        AddIpmContent(content.GetType(), content.ContentId, isDefaultContent);

    public override PurchaseScenario AddIpmContent<TContent>(string contentId, bool isDefaultContent) =>
        AddIpmContent(typeof(TContent), contentId, isDefaultContent);

    public override PurchaseScenario AddIpmContentFromAction<TContent>(IPurchaseAction action)
    {
        // Only the default-content flag and the content id from IsCustomized are used. The other
        // two outputs are discarded.
        action.IsCustomized(out _, out var isDefaultContent, out _, out var contentId);

        return AddIpmContent<TContent>(contentId, isDefaultContent);
    }

    public override PurchaseScenario AddPurchaseAction(IPurchaseAction action)
    {
        var purchaseActionType = GetActionControlType(action.GetType());

        Tracer.TraceInformation(
            $"Add purchaseActionType {purchaseActionType} to statistics {_statistics.ScenarioType}");

        _statistics.ActionControlType = purchaseActionType;

        return this;
    }

    public override PurchaseScenario SetScenarioType(Func<string, string> scenarioTypeResolver)
    {
        var newScenarioType = scenarioTypeResolver(_statistics.ScenarioType);

        // This replaces the type when the resolver returns a different string or null, because
        // null?.Equals gives null, which is not true. For example, "Unknown" -> "Renewal" is
        // applied and traced, while "Renewal" -> "Renewal" changes nothing.
        if (newScenarioType?.Equals(_statistics.ScenarioType) != true)
        {
            Tracer.TraceInformation(
                $"Override scenarioType. {_statistics.ScenarioType} -> {newScenarioType} ");
            _statistics.ScenarioType = newScenarioType;
        }

        return this;
    }

    public override PurchaseScenario SetScenarioType(string scenarioType)
    {
        // Unlike the resolver overload, this overload only fills in a scenario whose type is still
        // "Unknown". Any other scenario type is left as it is.
        if (!IsUnknown)
        {
            return this;
        }

        _statistics.ScenarioType = scenarioType;

        Tracer.TraceInformation($"Set scenarioType = {scenarioType} for unknown statistics");

        return this;
    }

    /// <summary>
    /// Each call makes a new GUID and overwrites any earlier custom id.
    /// </summary>
    public override PurchaseScenario InitializeCustomTracking() => SetCustomTrackingId(Guid.NewGuid());

    public override PurchaseScenario AddLicenseId(Guid licenseId)
    {
        _statistics.LicenseId = licenseId;
        return this;
    }

    public override PurchaseStatistics GenerateStatistics()
    {
        _statistics.Timestamp = DateTime.UtcNow;
        // A string comparison against "Unknown" decides IsUnknown. An unknown scenario is still
        // returned, but it is also logged as an error with its tracking id.
        _statistics.TrackingId = _customTrackingId ?? Guid.NewGuid();

        Tracer.TraceInformation(DumpStatistics());

        if (IsUnknown)
        {
            Tracer.TraceError($"Statistics with trackingId {_statistics.TrackingId} is unknown");
        }

        return _statistics;
    }

    /// <summary>
    /// Uses string ==, so matching is ordinal and case-sensitive against each event description.
    /// </summary>
    public override bool ContainsEvent(string eventName) => _statistics.ScenarioEvents.Any(ev =>
        ev.EventDescription == eventName);

    private bool IsUnknown => _statistics.ScenarioType == "Unknown";

    private FilledPurchaseScenario AddIpmContent(Type contentType, string contentId, bool isDefaultContent)
    {
        var contentTypeName = ConvertToContentTypeTitle(contentType);

        Tracer.TraceInformation(
            $"Add ipmContentType {contentTypeName} to statistics {_statistics.ScenarioType}");
        // The content type is overwritten on every call. The content id is only written for custom
        // content, so adding default content after custom content keeps the earlier custom id.
        _statistics.ContentType = contentTypeName;

        if (isDefaultContent)
        {
            return this;
        }

        Tracer.TraceInformation(
            $"Add contentId {contentId} of custom ipm content to statistics {_statistics.ScenarioType}");
        _statistics.ContentId = contentId;

        return this;
    }

    private string ConvertToContentTypeTitle(Type contentType)
    {
        // A type that matches no key leaves key null, and Guard.IsNotNull checks that with a
        // message naming the type.
        var key = ContentTypeTitles.Keys.FirstOrDefault(ct => ct.IsAssignableFrom(contentType));
        Guard.IsNotNull(key, $"Unknown contentType {contentType.Name}");

        return ContentTypeTitles[key];
    }

    private FilledPurchaseScenario SetCustomTrackingId(Guid trackingId)
    {
        Tracer.TraceInformation(
            $"Set custom trackingId: {trackingId} to statistics {_statistics.ScenarioType}");

        _customTrackingId = trackingId;

        return this;
    }

    private string DumpStatistics()
    {
        var sb = new StringBuilder();

        sb.AppendLine("Generated purchaseStatistics: ");
        // ToShortTimeString keeps only the time of day in the current culture's short format, so
        // the dump shows neither the date nor the seconds.
        sb.AppendLine($"    timeStamp:          {_statistics.Timestamp.ToShortTimeString()}");
        sb.AppendLine($"    scenarioType:       {_statistics.ScenarioType}");
        sb.AppendLine("    events:");
        foreach (var guiEvent in _statistics.ScenarioEvents)
        {
            sb.AppendLine($"        {guiEvent.EventDescription} {guiEvent.EventTimestamp.ToShortTimeString()}");
        }

        sb.AppendLine($"    trackingId:         {_statistics.TrackingId}");
        sb.AppendLine($"    actionControlType:  {_statistics.ActionControlType}");
        sb.AppendLine($"    contentId:          {_statistics.ContentId}");
        sb.AppendLine($"    contentType:        {_statistics.ContentType}");

        return sb.ToString();
    }

    private ActionControlType GetActionControlType(PurchaseLinkType purchaseLinkType)
    {
        // Several link types share one control value: PurchaseLink reports AllProductsButton,
        // AboLinkButton reports ReactivateButton, and ExtendButton reports RenewButton.
        // RaiseUpToUnsupportedTier reports UnknownControl. Any value not listed throws
        // UnexpectedValueException.
        switch (purchaseLinkType)
        {
            case PurchaseLinkType.AllProductsButton:        return ActionControlType.AllProductsButton;
            case PurchaseLinkType.PurchaseLink:             return ActionControlType.AllProductsButton;
            case PurchaseLinkType.TryPremiumButton:         return ActionControlType.TryPremiumButton;
            case PurchaseLinkType.RenewButton:              return ActionControlType.RenewButton;
            case PurchaseLinkType.ReactivateButton:         return ActionControlType.ReactivateButton;
            case PurchaseLinkType.AboLinkButton:            return ActionControlType.ReactivateButton;
            case PurchaseLinkType.ExtendButton:             return ActionControlType.RenewButton;
            case PurchaseLinkType.RaiseUpToUnsupportedTier: return ActionControlType.UnknownControl;
            default: throw new UnexpectedValueException(purchaseLinkType);
        }
    }
}
