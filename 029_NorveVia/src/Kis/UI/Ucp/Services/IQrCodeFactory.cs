using System;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Builds the QR codes that pages show: from a state, from a fetched registration code, or from
    /// a web address.
    /// </summary>
    public interface IQrCodeFactory
    {
        QrCodeInfo Create(QrCodeState state);

        QrCodeInfo Create(QrCodeState state, RegistrationQuickResponseCodeRequestCallback callback, TimeSpan lifetime);

        QrCodeInfo Create(string url);
    }
}
