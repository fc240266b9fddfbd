/*
 * None is 0 and SCO takes 1 implicitly; the other members are set explicitly to 2, 4 and 8.
 */
namespace NorveVia.UI.Platform.Reports.Model.Kes.EDR
{
  public enum SkipResponseReason
  {
    None,
    SCO,
    SelfDefenceProtected = 2,
    KlSigned = 4,
    KlByTrustedApplication = 8,
  }
}
