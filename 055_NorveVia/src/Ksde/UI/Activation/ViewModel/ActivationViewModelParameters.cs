/*
 * Carries inputs into activation: a code and its source fixed at construction, plus mutable flags
 * that start false until a caller sets them.
 */
using NorveVia.Ksde.UI.Services.Activation;

namespace NorveVia.Ksde.UI.Activation.ViewModel
{
    public sealed class ActivationViewModelParameters
    {
        /// <summary>
        /// Both parameters are optional, so with no arguments the code is an empty string and the
        /// source is Standard.
        /// </summary>
        public ActivationViewModelParameters(string licenseActivationCode = "", ActivationCodeSource activationCodeSource = ActivationCodeSource.Standard)
        {
            LicenseActivationCode = licenseActivationCode;
            ActivationCodeSource = activationCodeSource;
        }

        public string LicenseActivationCode { get; }

        public ActivationCodeSource ActivationCodeSource { get; }

        public bool CodeActivationAccepted { get; set; } = false;

        public bool IsCodeAutoActivationScenario { get; set; } = false;

        /// <summary>
        /// With no initializer, this flag also starts false, like the two flags above.
        /// </summary>
        public bool IsAgreementAccepted { get; set; }
    }
}
