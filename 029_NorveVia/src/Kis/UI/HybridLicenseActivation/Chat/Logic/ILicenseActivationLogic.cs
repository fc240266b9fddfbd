/*
 * Extends chat logic with an initialization step that takes the activation context, a purchase
 * scenario and a handler for scenario completion and cancellation.
 */
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic;

public interface ILicenseActivationLogic : IChatLogic
{
    void Initialize(LicenseActivationContext context, PurchaseScenario scenario, IActivationChatEventsHandler eventsHandler);
}
