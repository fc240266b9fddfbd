using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;

namespace NorveVia.Kis.BL.Activation
{
    /// <summary>
    /// Tells a migration which agreements the user must accept before the licence is installed
    /// (MigrationInfoProvider; the migration's AgreementsStep asks it through HybridLicensingServices).
    /// </summary>
    public interface IMigrationInfoProvider
    {
        List<MigrationAgreement> GetAgreementsToAccept(CheckInfo licenseToInstall, BrinenoAgreementAcceptanceInfo acceptanceInfo);
    }
}
