/*
 * Declares the abstract contract for building a purchase scenario. Most of its methods record one
 * kind of input, such as a view tag, Ipm content, a purchase action, a scenario type or a license
 * id, and return a PurchaseScenario so calls can be chained. GenerateStatistics produces the
 * PurchaseStatistics result.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;

namespace NorveVia.UI.Common.Services.Purchase.Scenarios;

public abstract class PurchaseScenario
{
    public abstract Guid? CustomTrackingId { get; }
    
    public abstract bool IsEmpty { get; }
    public abstract PurchaseScenario AddViewTag(string viewTag);
    public abstract PurchaseScenario AddIpmContent(CustomizableItem content, bool isDefaultContent);
    public abstract PurchaseScenario AddIpmContent<TContent>(string contentId, bool isDefaultContent) 
        where TContent : CustomizableItem;
    public abstract PurchaseScenario AddIpmContentFromAction<TContent>(IPurchaseAction action) 
        where TContent : CustomizableItem;
    public abstract PurchaseScenario AddPurchaseAction(IPurchaseAction action);
    public abstract PurchaseStatistics GenerateStatistics();
    /// <summary>
    /// Two overloads set the type: one takes a fixed string, and the other takes a function from
    /// string to string whose input is supplied by the implementation.
    /// </summary>
    public abstract PurchaseScenario SetScenarioType(Func<string, string> scenarioTypeResolver);
    public abstract PurchaseScenario SetScenarioType(string scenarioType);
    public abstract PurchaseScenario InitializeCustomTracking();
    public abstract PurchaseScenario AddLicenseId(Guid licenseId);
    public abstract bool ContainsEvent(string eventName);
}
