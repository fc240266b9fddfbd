/*
 * Connects to UCP with a resolved license reference, then passes that reference to the
 * BindingSignature step. A subclass must call OnExecute first to store the reference and the
 * masked owner email; until then the properties that read them throw through Guard. The agreement
 * type and license info used by the base agreement step come from the same reference.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal abstract class BaseConnectByActivationCodeStep : BaseUcpConnectionStep
    {
        #region Required properties

        [DotSecondaryBranch]
        public required IScenarioStep<IResolvedLicenseReference> BindingSignature { get; set; }

        #endregion

        #region Protected methods

        protected void OnExecute(IResolvedLicenseReference licenseReference, string maskedEmail)
        {
            _licenseReference = licenseReference;
            _maskedEmail = maskedEmail;
        }

        protected string OwnerMaskedEmail =>
            Guard.EnsureIsNotNull(_maskedEmail);

        protected IResolvedLicenseReference LicenseReference =>
            Guard.EnsureIsNotNull(_licenseReference);

        protected override BrinenoAgreementType AgreementType =>
            Utils.GetAgreementType(LicenseReference);

        protected override CheckInfo LicenseInfo => LicenseReference.LicenseInfo;

        #endregion

        #region Overriden methods

        /// <summary>
        /// Returns the result code of ConnectToUcp; OnUcpConnected then continues the scenario.
        /// </summary>
        protected override ResultCode StartRequestImpl()
        {
            Trace.TraceInformation($"Connect to UCP with {LicenseReference}");

            SubscribeUcpEvents();
            return LicenseReference.ConnectToUcp(Services, OwnerMaskedEmail);
        }

        protected override void OnUcpConnected()
        {
            // Continues with the same reference that was used to connect.
            Controller.ExecuteStep(BindingSignature, LicenseReference);
        }

        #endregion

        #region Private properties

        private IResolvedLicenseReference? _licenseReference;
        private string? _maskedEmail;

        #endregion
    }
}
