/*
 * Credential input outcomes: InputFailed is 0 and so the default, and InputSuccess is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
  public enum InputCredentialResult
  {
    InputFailed,
    InputSuccess,
  }
}
