/*
 * Holds the chat state storage and passes control straight on to Continue. On cancel it rolls back
 * what the storage tracks. If connected, it removes three agreement types from the tracked set and
 * starts a UCP disconnect that ends with Services.RevokeMyKAgreements. It then revokes every
 * remaining tracked agreement that the manager reports as accepted. StoreState exports the
 * connection flag and agreement list while the storage is still held.
 */
using System.Diagnostics;
using System.Linq;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.UcpServices;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class PreviousContextStoreStep : ScenarioStepBase, IScenarioStep, IActivationStateStoreObject
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ActivationChatStateStorage? _stateStorage;
        
    public PreviousContextStoreStep(ActivationChatStateStorage stateStorage)
    {
        _stateStorage = stateStorage;
    }
    
    public IScenarioStep? Continue { get; set; }

    public void Execute()
    {
        Controller.ExecuteStep(Guard.EnsureArgumentIsNotNull(Continue));
    }

    /// <inheritdoc />
    public override void OnCancelled()
    {
        if (_stateStorage is not null)
        {
            if (_stateStorage.IsConnected)
            {
                // These three are removed before the loop below, so that loop does not revoke them
                // one by one.
                _stateStorage.Agreements.Remove(AgreementType.ProductAgreements);
                _stateStorage.Agreements.Remove(AgreementType.UpdatingProductModuleSize);
                _stateStorage.Agreements.Remove(AgreementType.GetNotificationModules);

                // Intermediate state reports are ignored by the static no-op callback;
                // RevokeMyKAgreements is passed as the final action.
                Services.StartUcpDisconnect(
                    ExecutionContext,
                    static (_, _) => { },
                    Services.RevokeMyKAgreements
                );
            }

            // When not connected, this covers every tracked agreement, because nothing was removed
            // above.
            foreach (var agreement in _stateStorage.Agreements)
            {
                if (Services.AgreementsManager.IsAgreementAccepted(agreement))
                {
                    Trace.TraceInformation($"{agreement} agreement was accepted, revoking it on cancel");
                    Services.AgreementsManager.SetAcceptance(agreement, false);
                }
            }

            // Dropping the storage makes a repeated cancel and any later StoreState call do
            // nothing.
            _stateStorage = null;
        }
            
        base.OnCancelled();
    }
    
    #region IActivationStateStoreObject implementation

    public void StoreState(IActivationStateStorage storage)
    {
        if (_stateStorage is not null)
        {
            storage.StoreConnectionState(_stateStorage.IsConnected);
            // ToList stores a snapshot, so later removals from the storage set do not change what
            // was stored.
            storage.StoreNonAcceptedAgreementsOnStart(_stateStorage.Agreements.ToList());
        }
    }

    #endregion IActivationStateStoreObject implementation
}
