/*
 * Four attack kinds, numbered implicitly zero to three in the order listed.
 */
namespace NorveVia.UI.Platform.Reports.Model.IDS
{
  public enum AttackType
  {
    OnlyLocalPort,
    WithIPAddresses,
    ReplyWithoutRequest,
    AddressConflict,
  }
}
