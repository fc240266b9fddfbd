/*
 * The single member, Profile, is 0 and so is also the enum's default value.
 */
namespace NorveVia.UI.Platform.Reports.Model.OVAL
{
  public enum OvalEventType
  {
    Profile,
  }
}
