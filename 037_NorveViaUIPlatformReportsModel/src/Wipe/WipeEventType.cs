/*
 * Wipe event kinds by declaration order: Statistics is 0, Deletion 1 and Profile 2.
 */
namespace NorveVia.UI.Platform.Reports.Model.Wipe
{
  public enum WipeEventType
  {
    Statistics,
    Deletion,
    Profile,
  }
}
