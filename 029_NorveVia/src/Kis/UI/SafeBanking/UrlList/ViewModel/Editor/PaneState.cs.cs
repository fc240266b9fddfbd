/*
 * States of the URL-list editor pane: the list, an empty list, or one of five disabled or
 * unsupported conditions.
 */
namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel.Editor
{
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
}
