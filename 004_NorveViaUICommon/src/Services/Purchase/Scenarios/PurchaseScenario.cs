/*
 * Declares the abstract contract for a purchase scenario. Callers build a scenario through chained
 * calls that each return a PurchaseScenario, then read its identifiers or produce a
 * PurchaseStatistics from what was collected.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.UI.Common.Services.Purchase.Scenarios;

public abstract class PurchaseScenario
{
    public abstract Guid ContentId { get; }
    public abstract Guid? CustomTrackingId { get; }
    public abstract bool IsEmpty { get; }
    /// <summary>
    /// Each builder method returns PurchaseScenario so that calls can be chained. Whether it
    /// returns the same instance or a new one is left to each subclass.
    /// </summary>
    public abstract PurchaseScenario AddViewTag(string viewTag);
    public abstract PurchaseScenario AddIpmContent(CustomizableItem content, bool isDefaultContent);
    public abstract PurchaseScenario AddIpmContent<TContent>(string contentId, bool isDefaultContent = false)
        where TContent : EkaStruct;
    public abstract PurchaseScenario AddIpmContentFromAction<TContent>(IPurchaseAction action)
        where TContent : CustomizableItem;
    public abstract PurchaseScenario AddPurchaseAction(IPurchaseAction action);
    public abstract PurchaseStatistics GenerateStatistics();
    public abstract PurchaseScenario SetScenarioType(Func<string, string> scenarioTypeResolver);
    public abstract PurchaseScenario SetScenarioType(string scenarioType);
    public abstract PurchaseScenario InitializeCustomTracking();
    public abstract PurchaseScenario AddLicenseId(Guid licenseId);
    public abstract bool ContainsEvent(string eventName);
}
