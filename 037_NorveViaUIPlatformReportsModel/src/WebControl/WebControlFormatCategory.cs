/*
 * Format categories numbered from zero; Other is 0, so an unset value reads as Other.
 */
namespace NorveVia.UI.Platform.Reports.Model.WebControl
{
  public enum WebControlFormatCategory
  {
    Other,
    Video,
    Audio,
    OfficeDocuments,
    Executable,
    Archives,
    Images,
    Scripts,
  }
}
