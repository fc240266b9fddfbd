/*
 * Five event kinds numbered zero to four; inserting a member shifts every later value.
 */
namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
  public enum CloudXdrEventType
  {
    SuccessfullyConnected,
    ServerConnectionError,
    WrongCertificateServer,
    WrongCertificateAgent,
    SettingsChanged,
  }
}
