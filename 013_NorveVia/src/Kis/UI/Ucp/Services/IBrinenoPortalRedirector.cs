/*
 * Opens pages of the Brineno portal. Most methods take an item string passed along with the
 * request, while the downloads, router VPN and UCP-or-account methods take a referer URL instead.
 * ShowDeviceDetails takes a device id, and the two chat methods take nothing.
 */
namespace NorveVia.Kis.UI.Ucp.Services;

public interface IBrinenoPortalRedirector
{
    void ManageLicenses(string item);
    void OpenExternalPortal(string target, string item);
    void OpenMainPage(string item);
    void OpenMyAccountExternal(string item);
    /// <summary>
    /// withAccessToken defaults to true here, whereas OpenDownloadsPage makes every caller choose.
    /// </summary>
    void OpenMyLicensesPage(string item, bool withAccessToken = true);
    void OpenDownloadsPage(string refererUrl, bool withAccessToken);
    void OpenRouterVpnPage(string refererUrl);
    void OpenIdentityLiteModePage(string item);
    void OpenIdentityLiteModePageFromIdentityShield(string item);
    void ProtectDevices(string item);
    void RecoverActivationCode(string item);
    void ShareLicenseByEmail(string item);
    /// <summary>
    /// The only method that takes an OS family, which lets the dashboard link target a specific
    /// platform.
    /// </summary>
    void ShowDashboardWithAccessToken(BrinenoPortalOsFamily osFamily, string item);
    void ShowManagmentConsole(string item);
    void ShowUcpOrMyAccount(string refererUrl);
    void ShowUcpConnectionChatAndGoBack();
    void ShowUcpConnectionChatViaRecommendation();
    void ShowDeviceDetails(string deviceId);
}
