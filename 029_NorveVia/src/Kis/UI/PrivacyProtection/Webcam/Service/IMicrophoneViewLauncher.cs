/*
 * Contract for opening microphone views: two program lists that can preselect an application by
 * ID, and a notification whose window is returned to the caller.
 */
using System.Windows;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.Service
{
    /// <summary>
    /// Used to launch views for Microphone
    /// </summary>
    public interface IMicrophoneViewLauncher
    {
        void ShowMicrophoneBannedPrograms(ulong selectedApplicationId = 0);

        void ShowProgramsThatHiddenMicrophoneNotifications(ulong selectedApplicationId = 0);

        Window ShowMicrophoneNotification(AudioVideoDeviceNotificationData notification);
    }
}
