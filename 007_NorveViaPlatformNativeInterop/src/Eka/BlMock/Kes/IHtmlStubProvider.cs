/*
 * Adds alert pages for cloud control, web control deny, warning and complaint, and invalid
 * certificates to the common HTML provider; the certificate deny and warning methods share one
 * data type.
 */
namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kes {
  using Details;
  using Common;

  [Interface(Id = 0xD49F0444)]
  public interface IHtmlStubProvider : IHtmlStubProviderCommon
  {
    string GetCloudControlDenyAlert(CasbHtmlContentData data);
    string GetWebControlDenyAlert(WCHtmlContentData data);
    string GetWebControlWarningAlert(WCHtmlContentData data);
    string GetWebControlComplaintAlert(WCHtmlComplaintData data);
    string GetWebControlComplaintCompleteAlert(ComplaintCompleteData data);
    string GetInvalidCertDenyAlert(InvalidCertificateAlertData data);
    string GetInvalidCertWarningAlert(InvalidCertificateAlertData data);
  }
}
