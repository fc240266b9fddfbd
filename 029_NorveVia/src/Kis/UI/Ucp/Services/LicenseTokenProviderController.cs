using System;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Asks the portal for a share-link token of the active licence. A loaded token reads as
    /// Expired once its expiration date has passed. OnShareLicenseTokenInfoChanged may be raised
    /// off the UI thread.
    /// </summary>
    public sealed class LicenseTokenProviderController : ILicenseTokenProviderController
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

        private readonly ISharingLicenseProvider _sharingLicenseProvider;
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private ShareLicenseTokenInfo _info = new ShareLicenseTokenInfo(LicenseTokenState.NotRequested, string.Empty);
        private DateTime _expirationTime = DateTime.MaxValue;
        private readonly PendingNativeRequest<IssueTokenCallback> _request = new PendingNativeRequest<IssueTokenCallback>();

        public LicenseTokenProviderController(
            ISharingLicenseProvider sharingLicenseProvider,
            IActiveLicenseStateProvider activeLicenseStateProvider)
        {
            _sharingLicenseProvider = Guard.EnsureArgumentIsNotNull(sharingLicenseProvider);
            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
        }

        public event Action<ShareLicenseTokenInfo> OnShareLicenseTokenInfoChanged;

        public ShareLicenseTokenInfo ShareLicenseTokenInfo
        {
            get
            {
                if (_info.State == LicenseTokenState.Loaded && DateTime.UtcNow >= _expirationTime)
                {
                    _info = new ShareLicenseTokenInfo(LicenseTokenState.Expired, string.Empty);
                }
                return _info;
            }
        }

        public void DownloadLicenseToken()
        {
            CancelDownloadingLicenseToken();

            var callback = new IssueTokenCallback(this);
            _request.Start(callback);
            SetInfo(new ShareLicenseTokenInfo(LicenseTokenState.Loading, string.Empty), true);

            ResultCode result = _sharingLicenseProvider.IssueShareLicenseTokenAsync(
                new IssueShareLicenseTokenParams { ActivationLicenseId = _activeLicenseStateProvider.LicenseId },
                callback,
                out IAsyncOperationController operation);
            if (result.IsFailed())
            {
                Trace.TraceError($"Share licence token request failed with: {result}");
                OnRequestCompleted(callback, null);
                return;
            }

            _request.Attach(callback, operation);
        }

        public void CancelDownloadingLicenseToken()
        {
            _request.Cancel();

            if (_info.State == LicenseTokenState.Loading)
            {
                SetInfo(new ShareLicenseTokenInfo(LicenseTokenState.NotRequested, string.Empty), false);
            }
        }

        private void OnRequestCompleted(IssueTokenCallback callback, ShareLicenseTokenResponse response)
        {
            if (!_request.TryComplete(callback))
            {
                return;
            }

            if (response != null)
            {
                _expirationTime = response.ShareLicenseTokenExpirationDate;
                SetInfo(new ShareLicenseTokenInfo(LicenseTokenState.Loaded, response.ShareLicenseToken), true);
            }
            else
            {
                SetInfo(new ShareLicenseTokenInfo(LicenseTokenState.LoadFailure, string.Empty), true);
            }
        }

        private void SetInfo(ShareLicenseTokenInfo info, bool notify)
        {
            _info = info;
            if (notify)
            {
                OnShareLicenseTokenInfoChanged?.Invoke(info);
            }
        }

        private sealed class IssueTokenCallback : IIssueShareLicenseTokenCallback
        {
            private readonly LicenseTokenProviderController _owner;

            public IssueTokenCallback(LicenseTokenProviderController owner)
            {
                _owner = owner;
            }

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }

            public bool OnTokenIssued(ShareLicenseTokenResponse response)
            {
                _owner.OnRequestCompleted(this, response);
                return true;
            }

            public bool OnError(int resultCode, ErrorInfo errorInfo)
            {
                Trace.TraceInformation($"Share licence token load failed with: {resultCode:X}");
                _owner.OnRequestCompleted(this, null);
                return true;
            }
        }
    }
}
