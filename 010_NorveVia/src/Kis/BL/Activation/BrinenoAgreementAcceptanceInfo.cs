using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Activation
{
    /// <summary>
    /// The agreement the user accepted during the scenario, and the tier it was shown for.
    /// </summary>
    public sealed class BrinenoAgreementAcceptanceInfo
    {
        public BrinenoAgreementAcceptanceInfo(BrinenoAgreementType agreementType, uint tierId)
        {
            AgreementType = agreementType;
            TierId = tierId;
        }

        public BrinenoAgreementType AgreementType { get; }

        public uint TierId { get; }
    }
}
