/*
 * Validation outcomes for registry key names and parameter names, each with None, Empty and
 * IncorrectFormat.
 */
namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
  public enum RegistryKeyNameValidationError
  {
    None,
    Empty,
    IncorrectFormat
  }

  public enum RegistryParameterNameValidationError
  {
    None,
    Empty,
    IncorrectFormat
  }
}
