using NorveVia.Kis.UI.Ucp.Enums;

namespace NorveVia.Kis.UI.Ucp.Models
{
    /// <summary>
    /// The licence token's state and the token itself (empty until one is loaded).
    /// </summary>
    public sealed class ShareLicenseTokenInfo
    {
        public ShareLicenseTokenInfo(LicenseTokenState state, string token)
        {
            State = state;
            Token = token ?? string.Empty;
        }

        public LicenseTokenState State { get; }

        public string Token { get; }
    }
}
