/*
 * Event data telling whether an agreement of a given type is accepted; both values are fixed at
 * construction and are shown by ToString for logging.
 */
using System;

namespace NorveVia.UI.Core.Agreements
{
    public sealed class AgreementAcceptanceEventArgs : EventArgs
    {
        public AgreementAcceptanceEventArgs(AgreementType agreementType, bool isAccepted)
        {
            AgreementType = agreementType;
            IsAccepted = isAccepted;
        }

        public AgreementType AgreementType { get; private set; }

        public bool IsAccepted { get; private set; }

        public override string ToString()
        {
            return $"Agreement {AgreementType} isAccepted={IsAccepted}";
        }
    }
}
