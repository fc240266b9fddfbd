using System.Collections.Generic;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// What the steps of a scenario that is switched away from store (the account connection and the
    /// agreements not yet accepted when it started), so that the next scenario can undo them on cancel.
    /// </summary>
    internal sealed class ActivationChatStateStorage : IActivationStateStorage
    {
        /// <summary>
        /// True when any step reported a connection; a later step reporting none does not clear it.
        /// </summary>
        public bool IsConnected { get; private set; }

        public HashSet<AgreementType> Agreements { get; } = new HashSet<AgreementType>();

        public void StoreConnectionState(bool isConnected)
        {
            IsConnected |= isConnected;
        }

        public void StoreNonAcceptedAgreementsOnStart(IList<AgreementType> agreements)
        {
            Agreements.UnionWith(agreements);
        }
    }
}
