/*
 * Exposes the license manager's current state, a change event carrying the new state, and a
 * SyncRoot object to lock on.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.BL.Account
{
    public interface ILicenseManagerFacade
    {
        object SyncRoot { get; }

        event DataEventHandler<LicenseManagerFacadeState>? Changed;
        LicenseManagerFacadeState GetState();
    }
}
