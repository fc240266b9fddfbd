/*
 * A detected item is in either the Found state or the Hidden state.
 */
namespace NorveVia.Kis.UI.RemoteControlDetection.ViewModel;

public enum RemoteControlDetectionStates
{
    Found,
    Hidden
}
