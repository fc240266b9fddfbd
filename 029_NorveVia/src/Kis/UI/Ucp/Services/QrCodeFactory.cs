/*
 * Builds QrCodeInfo values in three ways: by encoding a URL with the generator as a static code,
 * by taking a callback's ready size and data with a caller-given lifetime, or from a state alone.
 * The state-only overload sends Static through the URL path using the provider's static link, and
 * gives every other state a size of 1, one byte of value 1 and zero lifetime.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Models;
using QrCodeCreator;
using NorveVia.UI.Framework.Guards;
namespace NorveVia.Kis.UI.Ucp.Services;

public sealed class QrCodeFactory : IQrCodeFactory
{
    private readonly ProductUrlProvider _productUrlProvider;
    private readonly QrCodeGenerator _qrCodeGenerator;
    /// <summary>
    /// Zero lifetime is given to every code not built from a callback.
    /// </summary>
    private static readonly TimeSpan _defaultLifetime = TimeSpan.Zero;

    public QrCodeFactory(ProductUrlProvider productUrlProvider, QrCodeGenerator qrCodeGenerator)
    {
        _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
        _qrCodeGenerator = Guard.EnsureArgumentIsNotNull(qrCodeGenerator, null, nameof(qrCodeGenerator));
    }

    public QrCodeInfo Create(QrCodeState state)
    {
        return state switch
        {
            QrCodeState.Static => Create(_productUrlProvider.QrCodeStaticLink()),
            _ => new QrCodeInfo(state, 1, new List<byte> { 1 }, _defaultLifetime)
        };
    }

    public QrCodeInfo Create(QrCodeState state, RegistrationQuickResponseCodeRequestCallback callback, TimeSpan lifetime)
    {
        // A null callback throws here, since its members are read directly.
        return new QrCodeInfo(state, callback.CodeSize, callback.CodeData, lifetime);
    }
    
    public QrCodeInfo Create(string url)
    {
        QrCodeData qrCodeData = _qrCodeGenerator.GenerateQrCode(url);
        (uint codeSize, IList<byte> codeData) = qrCodeData.ToUintByteList();
        return new QrCodeInfo(QrCodeState.Static, codeSize, codeData, _defaultLifetime);
    }
}
