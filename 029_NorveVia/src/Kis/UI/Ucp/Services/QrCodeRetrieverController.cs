using System;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Requests the registration QR code of the share-licence page from the portal. Without a
    /// portal connection the page shows the static code; a loaded code falls back to NotRequested
    /// when its lifetime is over. StateChanged may be raised off the UI thread.
    /// </summary>
    public sealed class QrCodeRetrieverController : IQrCodeRetrieverController
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

        private readonly IQrCodeRequester _qrCodeRequester;
        private readonly IUcpClient _ucpClient;
        private readonly IQrCodeFactory _qrCodeFactory;
        private QrCodeInfo _qrCodeInfo;
        private DateTime _expirationTime = DateTime.MaxValue;
        private readonly PendingNativeRequest<RegistrationQuickResponseCodeRequestCallback> _request = new PendingNativeRequest<RegistrationQuickResponseCodeRequestCallback>();

        public QrCodeRetrieverController(IQrCodeRequester qrCodeRequester, IUcpClient ucpClient, IQrCodeFactory qrCodeFactory)
        {
            _qrCodeRequester = Guard.EnsureArgumentIsNotNull(qrCodeRequester);
            _ucpClient = Guard.EnsureArgumentIsNotNull(ucpClient);
            _qrCodeFactory = Guard.EnsureArgumentIsNotNull(qrCodeFactory);
            _qrCodeInfo = _qrCodeFactory.Create(QrCodeState.NotRequested);
        }

        public event Action<QrCodeState> StateChanged;

        public QrCodeState State => _qrCodeInfo.State;

        public QrCodeMatrix QrCode => _qrCodeInfo.QrCodeData;

        public void RefreshQrCode(string actItem)
        {
            Cancel();

            var callback = new RegistrationQuickResponseCodeRequestCallback();
            callback.OnSuccess += (_, _) => OnRequestCompleted(callback, true);
            callback.OnError += (_, _) => OnRequestCompleted(callback, false);
            _request.Start(callback);
            SetQrCode(_qrCodeFactory.Create(QrCodeState.Loading), true);

            ResultCode result = _qrCodeRequester.PerformRegistrationQrCodeRequest(
                _ucpClient,
                new RegistrationQrCodeRequestData { ActItem = actItem },
                callback,
                out IAsyncOperationController operation);
            if (result.IsFailed())
            {
                Trace.TraceError($"QR-code request failed with: {result}");
                OnRequestCompleted(callback, false);
                return;
            }

            _request.Attach(callback, operation);
        }

        public void Cancel()
        {
            _request.Cancel();

            if (State == QrCodeState.Loading)
            {
                SetQrCode(_qrCodeFactory.Create(QrCodeState.NotRequested), false);
            }
        }

        public void UpdateState()
        {
            if (!_ucpClient.IsConnected())
            {
                SetQrCode(_qrCodeFactory.Create(QrCodeState.Static), false);
            }
            else if (State == QrCodeState.Static
                || (State == QrCodeState.Loaded && DateTime.UtcNow >= _expirationTime))
            {
                SetQrCode(_qrCodeFactory.Create(QrCodeState.NotRequested), false);
            }
        }

        private void OnRequestCompleted(RegistrationQuickResponseCodeRequestCallback callback, bool succeeded)
        {
            if (!_request.TryComplete(callback))
            {
                return;
            }

            if (succeeded)
            {
                _expirationTime = callback.Lifetime > TimeSpan.Zero ? DateTime.UtcNow + callback.Lifetime : DateTime.MaxValue;
                SetQrCode(_qrCodeFactory.Create(QrCodeState.Loaded, callback, callback.Lifetime), true);
            }
            else
            {
                SetQrCode(_qrCodeFactory.Create(QrCodeState.NotAvailable), true);
            }
        }

        private void SetQrCode(QrCodeInfo qrCodeInfo, bool notify)
        {
            _qrCodeInfo = qrCodeInfo;
            if (notify)
            {
                StateChanged?.Invoke(qrCodeInfo.State);
            }
        }
    }
}
