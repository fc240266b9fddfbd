namespace NorveVia.UI.Core.Ucp
{
    using System.Security;

    /// <summary>
    /// Represents data to create or modify account.
    /// </summary>
    public abstract class UcpAccountData
    {
        /// <summary>
        /// Gets or sets authentication login.
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Gets or sets authentication password.
        /// </summary>
        public SecureString Password { get; set; }

        /// <summary>
        /// Gets or sets recognized captcha text.
        /// </summary>
        public string RecognizedCaptcha { get; set; }
    }
}
