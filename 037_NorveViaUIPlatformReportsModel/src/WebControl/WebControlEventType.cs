namespace NorveVia.UI.Platform.Reports.Model.WebControl
{
  /// <summary>
  /// Profile is 0, Report 1 and UnresolvedUserName 2, all by position.
  /// </summary>
  public enum WebControlEventType
  {
    Profile,
    Report,
    UnresolvedUserName,
    /// <summary>
    /// Shown with Name and User only (LocalizedWebControl); next free value, 3.
    /// </summary>
    Dcc,
  }
}
