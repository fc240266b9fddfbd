/*
 * A multimedia notification is either in the Usage state or in the Close state.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel;

public enum MultimediaNotificationState
{
    Usage,
    Close
}
