using System;
using NorveVia.Kis.UI.Ucp.Models;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Downloads the licence token that a share link carries. The new info is passed to handlers of
    /// <see cref="OnShareLicenseTokenInfoChanged"/>, which may be raised off the UI thread.
    /// </summary>
    public interface ILicenseTokenProviderController
    {
        event Action<ShareLicenseTokenInfo> OnShareLicenseTokenInfoChanged;
        ShareLicenseTokenInfo ShareLicenseTokenInfo { get; }
        void DownloadLicenseToken();
        void CancelDownloadingLicenseToken();
    }
}
