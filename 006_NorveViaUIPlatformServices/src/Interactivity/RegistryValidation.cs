/*
 * Two parallel enums list outcomes of validating registry key names and registry parameter names;
 * zero is None.
 */
namespace NorveVia.UI.Platform.Services.Interactivity
{
    public enum RegistryKeyNameValidationError
    {
        None = 0,
        Empty,
        IncorrectFormat,
    }

    public enum RegistryParameterNameValidationError
    {
        None = 0,
        Empty,
        IncorrectFormat,
    }
}
