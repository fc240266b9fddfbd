/*
 * Path validation failures, with None as the no-error value, covering emptiness, existence,
 * format, drive kind, extension, length, object type, full drive and uniqueness.
 */
namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
  public enum PathValidationError
  {
    None,
    General,
    Empty,
    DoesNotExist,
    NetworkNotAllowed,
    IncorrectFormat,
    ShouldBeLocalOrRemovable,
    ShouldBeLocal,
    ShouldBeRemovable,
    IncorrectExtension,
    IsTooLong,
    NotAFile,
    NotADirectory,
    IsFullDrive,
    NotUnique
  }
}
