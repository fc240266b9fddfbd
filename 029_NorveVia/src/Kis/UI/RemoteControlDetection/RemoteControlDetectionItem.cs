/*
 * Pairs one detected application's info with its display status; Status starts as Found unless the
 * creator sets it otherwise.
 */
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.RemoteControlDetection.ViewModel;

namespace NorveVia.Kis.UI.RemoteControlDetection
{
  public sealed class RemoteControlDetectionItem
  {
    public RemoteControlDetectionAppInfo AppInfo { get; set; }

    public RemoteControlDetectionStates Status { get; set; } = RemoteControlDetectionStates.Found;
  }
}
