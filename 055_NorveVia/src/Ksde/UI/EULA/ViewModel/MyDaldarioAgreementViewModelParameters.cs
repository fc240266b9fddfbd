using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    /// <summary>
    /// Hands the agreement screen the flow that asked for it: an auto-registration or a code
    /// activation, which resume once the agreement is answered.
    /// </summary>
    public sealed class MyDaldarioAgreementViewModelParameters
    {
        public MyDaldarioAgreementViewModelParameters(AutoRegistrationParameters autoRegistrationParameters)
        {
            AutoRegistrationParameters = autoRegistrationParameters;
        }

        public MyDaldarioAgreementViewModelParameters(ActivationViewModelParameters activationParameters)
        {
            ActivationParameters = activationParameters;
        }

        public AutoRegistrationParameters AutoRegistrationParameters { get; }

        public ActivationViewModelParameters ActivationParameters { get; }
    }
}
