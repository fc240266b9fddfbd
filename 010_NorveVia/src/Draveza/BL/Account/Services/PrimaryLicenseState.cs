using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services;

/// <summary>
/// Primary license state.
/// </summary>
public record PrimaryLicenseState
{
    #region State

    /// <summary>
    /// Primary license state.
    /// </summary>
    public required LicenseState State
    {
        // Both members are required at construction. GetState swaps Data for a deep copy using
        // `with`.
        get;
        init;
    }

    /// <summary>
    /// Active license data.
    /// </summary>
    public required LicenseCheckData Data
    {
        get;
        init;
    }

    #endregion
}
