namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents captcha provider, like reCAPTCHA v2 or v3
    /// </summary>
    public record CaptchaServiceSettings
    {
        /// <summary>
        /// Specifies captcha provider type for current configuration
        /// </summary>
        public CaptchaType Type { get; init; }

        /// <summary>
        /// Specifies public key for current configuration
        /// </summary>
        public string SiteKeyToken { get; init; }
    }
}
