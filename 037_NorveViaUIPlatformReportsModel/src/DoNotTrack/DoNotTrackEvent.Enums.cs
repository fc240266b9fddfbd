using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.DoNotTrack
{
    /// <summary>
    /// Numeric codes as stored in the database; keep the values when adding members.
    /// </summary>
    public enum TrackingServiceCategory
    {
        SocialNetworks = 1,  // Social networks
        WebAnalytics = 2, // Web Analytics
        AdAgency = 3, // Ad agency
        WebBugs = 4 // Web bugs
    }

    /// <summary>
    /// Stored result codes; zero has no member.
    /// </summary>
    public enum DoNotTrackResult
    {
        Detected = 1,  // the cookie is matched a database and was detected (and it is not a web bag)
        Blocked = 2,
        BlockFailed = 3,  // was not blocked due to exception
    }
}
