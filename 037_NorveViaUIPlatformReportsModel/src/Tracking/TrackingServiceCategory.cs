/*
 * Tracker categories run from 1 to 5, and the default value 0 names none of them.
 */
namespace NorveVia.UI.Platform.Reports.Model.Tracking
{
  public enum TrackingServiceCategory
  {
    SocialNetworks = 1,
    WebAnalytics = 2,
    AdAgency = 3,
    WebBugs = 4,
    FingerPrinting = 5,
  }
}
