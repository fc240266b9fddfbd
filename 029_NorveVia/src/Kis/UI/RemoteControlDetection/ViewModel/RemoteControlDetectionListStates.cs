/*
 * Whether the remote control detection list is Empty or Filled.
 */
namespace NorveVia.Kis.UI.RemoteControlDetection.ViewModel;

public enum RemoteControlDetectionListStates
{
    Empty,
    Filled
}
