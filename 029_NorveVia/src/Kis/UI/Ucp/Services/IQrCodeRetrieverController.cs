/*
 * Retrieves a QR code. Callers read State and QrCode, subscribe to StateChanged, and call
 * RefreshQrCode, Cancel or UpdateState.
 */
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.UI.Framework.UiKit.Controls;
using System;

namespace NorveVia.Kis.UI.Ucp.Services {
    public interface IQrCodeRetrieverController {
        event Action<QrCodeState> StateChanged;
        QrCodeState State { get; }
        QrCodeMatrix QrCode { get; }
        void RefreshQrCode(string actItem);
        void Cancel();
        void UpdateState();
    }
}
