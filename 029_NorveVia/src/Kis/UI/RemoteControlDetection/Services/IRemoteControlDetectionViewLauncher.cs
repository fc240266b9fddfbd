/*
 * Opens the remote control detection settings, or a notification built from a
 * new-application-detected transfer object.
 */
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;

namespace NorveVia.Kis.UI.RemoteControlDetection.Services
{
    public interface IRemoteControlDetectionViewLauncher
    {
        void ShowRemoteControlDetectionSettings();
        void ShowNewApplicationDetectedNotification(NewApplicationDetectedDto notification);
    }
}
