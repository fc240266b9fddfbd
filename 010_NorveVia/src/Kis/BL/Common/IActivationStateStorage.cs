/*
 * Stores activation-time state: whether a connection exists and which agreements were not accepted
 * at start.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.BL.Common
{
    internal interface IActivationStateStorage
    {
        void StoreConnectionState(bool isConnected);
        void StoreNonAcceptedAgreementsOnStart(IList<AgreementType> agreements);
    }
}
