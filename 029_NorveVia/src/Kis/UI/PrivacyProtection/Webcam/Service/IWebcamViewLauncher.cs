using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.Service;

/// <summary>
/// Launcher for webcam
/// </summary>
public interface IWebcamViewLauncher {
    #region Settings and excluded programs dialogs

    /// <summary>
    /// Show webcam & microphone control settings
    /// </summary>
    void ShowWebcamAndMicrophoneControlSettings();

    /// <summary>
    /// Show programs that banned access to the webcam
    /// </summary>
    /// <param name="selectedApplicationId">Selected application id</param>
    void ShowWebcamBannedPrograms(ulong selectedApplicationId = 0);

    /// <summary>
    /// Show programs that banned access to the microphone
    /// </summary>
    /// <param name="selectedApplicationId">Selected application id</param>
    void ShowMicrophoneBannedPrograms(ulong selectedApplicationId = 0);

    /// <summary>
    /// Show programs that hidden notifications when they try to access the webcam
    /// </summary>
    /// <param name="selectedApplicationId">Selected application id</param>
    void ShowProgramsThatHiddenWebcamNotifications(ulong selectedApplicationId = 0);

    /// <summary>
    /// Show programs that hidden notifications when they try to access the microphone
    /// </summary>
    /// <param name="selectedApplicationId">Selected application id</param>
    void ShowProgramsThatHiddenMicrophoneNotifications(ulong selectedApplicationId = 0);

    #endregion

    #region Notifications widgets

    /// <summary>
    /// Show notification widget about webcam access
    /// </summary>
    /// <param name="notification">Notification data</param>
    void ShowWebcamWidget(AudioVideoDeviceNotificationData notification);

    /// <summary>
    /// Show notification widget about microphone access
    /// </summary>
    /// <param name="notification">Notification data</param>
    void ShowMicrophoneWidget(AudioVideoDeviceNotificationData notification);

    /// <summary>
    /// Show notification widget about webcam and microphone access
    /// </summary>
    /// <param name="notification">Notification data</param>
    void ShowWebcamAndMicrophoneWidget(AudioVideoDeviceNotificationData notification);

    #endregion
}
