/*
 * A license reference resolved to concrete CheckInfo, with an optional success handler and a flag
 * that records whether simulation has already run.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation
{
    internal interface IResolvedLicenseReference : ILicenseReference
    {
        CheckInfo LicenseInfo { get; }

        Option<IHybridActivationSuccessHandler> SuccessHandler { get; }

        bool IsSimulationPerformed { get; set; }
    }
}
