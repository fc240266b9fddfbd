namespace NorveVia.UI.Core.Visuals.Enums;

/// <summary>
/// Unknown is -1 so that the zero default is Info and not Unknown.
/// </summary>
public enum AttentionType
{
    //
    // Summary:
    //     Unknown attention type
    Unknown = -1,
    //
    // Summary:
    //     Information polarity
    Info = 0,
    //
    // Summary:
    //     Warning polarity
    Warning = 1,
    //
    // Summary:
    //     Critical polarity
    Critical = 2,
    //
    // Summary:
    //     Success polarity
    Success = 3,
    //
    // Summary:
    //     Locked state
    Locked = 4,
    //
    // Summary:
    //     Contains link
    Reference = 5,
    //
    // Summary:
    //     Waiting polarity
    Waiting = 6,
    //
    // Summary:
    //     Additional hints
    Hint = 7,
}
