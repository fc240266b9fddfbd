/*
 * Three states of a settings reset: in progress, succeeded, failed.
 */
namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public enum ResetSettingsStatus
    {
      InProgress,
      Suceeded,
      Failed
    }
}
