namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;

/// <summary>
/// A website category as the reports store it: bit n of a stored mask stands for category n + 1
/// (WebsiteCategoriesConveter.GetWebsiteCategories), Unknown is 0. The native numbering is not here:
/// the values follow the order of the report-to-engine table.
/// </summary>
public enum WebsiteCategory
{
    Unknown = 0,
    Adult,
    Anonymizers,
    Chats,
    Drugs,
    Gambling,
    InstantMessaging,
    NetStorages,
    News,
    Obscene,
    OnlineGames,
    Radio,
    ForumsBlogsBulletinBoards,
    SexEducation,
    Swearing,
    Terrorism,
    Torrents,
    Video,
    SocialNetwork,
    WebMailInternetOffice,
    Weapons,
    Violence
}
