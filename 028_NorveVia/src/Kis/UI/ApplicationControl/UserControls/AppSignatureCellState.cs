namespace NorveVia.Kis.UI.ApplicationControl.UserControls;

/// <summary>
/// Application signature cell state.
/// </summary>
public enum AppSignatureCellState
{
    /// <summary>
    /// Signed and trusted.
    /// </summary>
    Signed,

    /// <summary>
    /// Signed but untrusted.
    /// </summary>
    SignedUntrusted,

    /// <summary>
    /// Not signed.
    /// </summary>
    NotSigned,

    /// <summary>
    /// Unknown state.
    /// </summary>
    Undefined,
}
