/*
 * Activation step that passes every state to the base reporting unchanged, except that NoSlotsLeft
 * is replaced with NoSlotsLeftShareLink so the share-link variant of the no-slots state is shown.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using Platform.NativeInterop.Eka.Bl.Activation;
    using Contracts.HybridLicensing;

    internal sealed class ShareLicenseActivationStep : BaseActivationStep
    {
        protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
        {
            if (state == HybridLicensingState.NoSlotsLeft)
            {
                base.ReportState(HybridLicensingState.NoSlotsLeftShareLink, handler);
            }
            else
            {
                base.ReportState(state, handler);
            }
        }
    }
}
