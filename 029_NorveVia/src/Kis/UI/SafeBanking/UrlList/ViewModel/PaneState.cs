/*
 * Pane shown: the URL list, an empty list, or one of five unavailable conditions.
 */
namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;

public enum PaneState
{
    UrlList,
    EmptyUrlList,
    SelfDefenceDisabled,
    SafeBankingDisabled,
    InvalidLicense,
    NoSupportedBrowser,
    SslScanDisabled
}
