/*
 * Gives the reserve license's state, expiration date, product states and activation code in plain
 * and masked form, and raises LicenseStateChanged when these change.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;
using System;

namespace NorveVia.Kis.UI.Services
{
    public interface IReserveLicenseStateProvider
    {
        bool HasActiveLicense { get; }
        LicenseState LicenseState { get; }
        ProductState[] ProductStates { get; }
        DateTime LicenseExpirationDate { get; }
        string MaskedActivationCode { get; }
        string ActivationCode { get; }

        event EventHandler LicenseStateChanged;
    }
}
