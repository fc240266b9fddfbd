/*
 * Declares the delegate signature for events that report a selected tier.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage
{
    public delegate void TierSelectedEventHandler(object sender, SelectedTierEventArgs selectedTier);
}
