/*
 * Opens the send-troubles view or its privacy policy.
 */
namespace NorveVia.UI.Platform.Services.Support
{

public interface ISupportViewLauncher
{
    void ShowSendTroublesPrivacyPolicy();
    void ShowSendTroubles();
}

} // NorveVia.UI.Platform.Services.Support
