/*
 * Reasons a license is blocked: a general Blocked value, sixteen numbered revoke reasons and an
 * unspecified one. Blocked is zero, so it is the default value.
 */
namespace NorveVia.Kis.UI.Licensing.Services
{
  public enum BlockReason
  {
    Blocked,
    RevokeReason1,
    RevokeReason2,
    RevokeReason3,
    RevokeReason4,
    RevokeReason5,
    RevokeReason6,
    RevokeReason7,
    RevokeReason8,
    RevokeReason9,
    RevokeReason10,
    RevokeReason11,
    RevokeReason12,
    RevokeReason13,
    RevokeReason14,
    RevokeReason15,
    RevokeReason16,
    RevokeReasonUnspecified
  }
}
