/*
 * Enumerates device control verdicts, numbered implicitly from zero in declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
  public enum DcVerdict
  {
    Allow,
    Deny,
    AllowEmergencyAccess,
    UserChanged,
    FileChanged,
    Unspecified,
    BlockNetworkConnection,
    AllowUntrusted,
  }
}
