/*
 * Reasons an internet report item was blocked: a generic Download and four download kinds, then a
 * generic WebsiteCategory and sixteen specific categories, with implicit values from 0 in
 * declaration order.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;

public enum BlockedItemBlockReason
{
    Download,
    DownloadApplication,
    DownloadAudio,
    DownloadVideo,
    DownloadArchive,
    WebsiteCategory,
    WebsiteCategoryAdult,
    WebsiteCategoryIllegalSoftware, 
    WebsiteCategoryDrugs,
    WebsiteCategoryViolence,
    WebsiteCategoryExplicitLanguage,
    WebsiteCategoryWeapons,
    WebsiteCategoryGambling,
    WebsiteCategoryInternetMedia,
    WebsiteCategoryECommerce, 
    WebsiteCategoryAnonymousProxyServers,
    WebsiteCategoryGames,
    WebsiteCategoryJob,
    WebsiteCategoryReligion,
    WebsiteCategoryNews,
    WebsiteCategorySexuality,
    WebsiteCategorySexuallyExplicit
}
