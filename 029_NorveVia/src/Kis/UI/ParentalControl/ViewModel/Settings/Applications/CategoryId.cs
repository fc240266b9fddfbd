/*
 * Application categories with explicit values 0 to 7; Unknown is zero, so an unset value reads as
 * Unknown.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum CategoryId
  {
    Unknown = 0,
    WebBrowsers = 1,
    Games = 2,
    DownloadManagers = 3,
    TorrentDownloadManagers = 4,
    ImVoipGamingCenters = 5,
    MultimediaPlayers = 6,
    MultimediaCdDvdTools = 7
  }
}
