/*
 * Enumerates SIEM event kinds, numbered implicitly from zero in declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.Siem
{
  public enum SiemEventType
  {
    Profile,
    ServerConnectionError,
    WrongCertificateServer,
    WrongCertificateAgent,
    SuccessfullyConnected,
    /// <summary>
    /// Members from here on take the values 5 through 12, and inserting anything above them
    /// renumbers each one.
    /// </summary>
    KumaAgentServerConnectionError,
    KumaAgentWrongCertificateServer,
    KumaAgentWrongCertificateAgent,
    KumaAgentSuccessfullyConnected,
    KumaAgentEventProviderConnectionError,
    KumaAgentEventProviderDisabled,
    KumaAgentEventProviderTelemetryGap,
    KumaAgentEventProviderSuccessConnected,
  }
}
