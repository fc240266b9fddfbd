/*
 * Five event kinds numbered zero to four, with Profile first as 0.
 */
namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
  public enum NdrEventType
  {
    Profile,
    SuccessfullyConnected,
    ServerConnectionError,
    WrongCertificateServer,
    WrongCertificateAgent,
  }
}
