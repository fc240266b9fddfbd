namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// Start activation page options.
    /// </summary>
    public sealed class KesActivationStartPageParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KesActivationStartPageParameters"/> class.
        /// </summary>
        /// <param name="activationCode"> Activation code. </param>
        /// <param name="suppressPreinstalledCodeActivation">
        /// Indicates whether preinstalled codes are suppressed or not.
        /// </param>
        public KesActivationStartPageParameters(string activationCode,
            bool suppressPreinstalledCodeActivation)
        {
            // Both values are stored as given; activationCode is not checked, so it may be null or
            // empty and the start page has to handle that.
            ActivationCode = activationCode;
            // Fatal error pages set the matching restart flag to true, which is presumably carried
            // here when the start page is reopened.
            SuppressPreinstalledCodeActivation = suppressPreinstalledCodeActivation;
        }

        /// <summary>
        /// Gets the activation code.
        /// </summary>
        public string ActivationCode { get; }

        /// <summary>
        /// Gets suppress preinstalled code activation on activation start or recovery.
        /// </summary>
        public bool SuppressPreinstalledCodeActivation { get; }
    }
}
