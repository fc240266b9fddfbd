namespace NorveVia.UI.Core.Visuals.Enums;

public enum ValidationResult
{
    /// <summary>
    /// Rule is not being processed   
    /// </summary>
    None,

    /// <summary>
    /// No input string
    /// </summary>
    Empty,

    /// <summary>
    /// Broken input string
    /// </summary>
    Malformed,

    /// <summary>
    /// Valid comes last, so the zero default is None.
    /// </summary>
    Valid
}
