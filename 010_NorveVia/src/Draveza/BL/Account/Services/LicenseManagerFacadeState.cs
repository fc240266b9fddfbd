namespace NorveVia.Kis.BL.Account.Services;

/// <summary>
/// Desctibes state of <see cref="ILicenseManagerFacade"/>.
/// </summary>
public record LicenseManagerFacadeState
{
    #region license manager facade state

    /// <summary>
    /// State of primary license.
    /// </summary>
    public PrimaryLicenseState ActiveLicense
    {
        // Null until the facade records its first active licence state.
        get;
        init;
    }

    /// <summary>
    /// The reserved licence's state and code, as the reserved-code restrictors read it.
    /// </summary>
    public ReservedLicenseState ReservedLicense
    {
        get;
        init;
    }

    #endregion
}
