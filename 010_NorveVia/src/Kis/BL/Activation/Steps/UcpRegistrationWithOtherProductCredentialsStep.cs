/*
 * Activation step that registers this installation with a UCP account found through another
 * product's credentials. It delegates every operation to the
 * UcpRegistrationWithOtherProductCredentials service.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Шаг обработки регистрации учетной записи данной инсталяции из чужого продукта.
    /// </summary>
    internal sealed class UcpRegistrationWithOtherProductCredentialsStep : BaseUcpPreinstalledCredentialsRegistrationStep
    {
        protected override BrinenoAgreementType AgreementType =>
            BrinenoAgreementType.None;

        /// <summary>
        /// Succeeds only when the service returns sOk. It then logs the account, reports the
        /// UcpRegistrationWithOtherProductCredentials state with this step as handler, and returns
        /// true; otherwise it returns false.
        /// </summary>
        protected override bool FindRegistration(out string accountId)
        {
            if (Services.UcpRegistrationWithOtherProductCredentials.GetAvailableRegistration(out accountId) == ResultCode.sOk)
            {
                Trace.TraceInformation($"Found UCP account from other product {accountId}");
                ReportState(HybridLicensingState.UcpRegistrationWithOtherProductCredentials, this);
                return true;
            }
            return false;
        }

        protected override ResultCode StartRegistration()
        {
            return Services.UcpRegistrationWithOtherProductCredentials.StartRegistration(AccountId);
        }

        /// <summary>
        /// The reason is ignored; the service call needs only the account id.
        /// </summary>
        protected override void DiscardRegistration(DiscardRegistrationReason reason)
        {
            Services.UcpRegistrationWithOtherProductCredentials.DiscardRegistration(AccountId);
        }
    }
}
