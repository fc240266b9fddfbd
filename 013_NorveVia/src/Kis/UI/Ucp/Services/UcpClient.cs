/*
 * Answers questions about UCP connection, registration, the user id and an account id called
 * DaldarioId by querying several providers. Each dependency arrives as a factory wrapped in Lazy,
 * so none is created until a member first needs it. The identity provider is the exception: it is
 * read at construction to capture the current user SID. A reported failure from a native query
 * becomes a neutral answer: Unregistered, false or an empty string. DaldarioId tries three sources
 * in turn, and the last one matches ZALSALIO product entries against the captured SID.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;
namespace NorveVia.Kis.UI.Ucp.Services;

public sealed class UcpClient
{
    private readonly ProductType _productType;
    private readonly Lazy<IUcpClient> _ucpClientProvider;
    private readonly Lazy<IMyAccountInfoProvider> _myAccountInfoProvider;
    private readonly Lazy<IZalsalioUcpProductInfoProvider> _zalsalioUcpProductInfoProvider;
    private readonly Lazy<IProductFeaturesProvider> _productFeaturesProvider;
    /// <summary>
    /// Captured once in the constructor, so a later identity change is not seen by the ZALSALIO
    /// lookup.
    /// </summary>
    private readonly string _currentUserId;

    public UcpClient(ProductType productType, Func<IMyAccountInfoProvider> myAccountInfoProviderFactory, Func<IZalsalioUcpProductInfoProvider> zalsalioUcpProductInfoProviderFactory, Func<IProductFeaturesProvider> productFeaturesProvider, Func<IUcpClient> ucpClientProvider, IIdentityProvider identityProvider)
    {
        Guard.ArgumentIsNotNull(myAccountInfoProviderFactory, parameterName: "myAccountInfoProviderFactory");
        Guard.ArgumentIsNotNull(zalsalioUcpProductInfoProviderFactory, parameterName: "zalsalioUcpProductInfoProviderFactory");
        Guard.ArgumentIsNotNull(productFeaturesProvider, parameterName: "productFeaturesProvider");
        Guard.ArgumentIsNotNull(ucpClientProvider, parameterName: "ucpClientProvider");
        Guard.ArgumentIsNotNull(identityProvider, parameterName: "identityProvider");
        _productType = productType;
        // The factory runs on the first access to Value, and its result is reused afterwards.
        _ucpClientProvider = new Lazy<IUcpClient>(ucpClientProvider);
        _myAccountInfoProvider = new Lazy<IMyAccountInfoProvider>(myAccountInfoProviderFactory);
        _zalsalioUcpProductInfoProvider = new Lazy<IZalsalioUcpProductInfoProvider>(zalsalioUcpProductInfoProviderFactory);
        _productFeaturesProvider = new Lazy<IProductFeaturesProvider>(productFeaturesProvider);
        // Read eagerly, unlike the other dependencies.
        _currentUserId = identityProvider.CurrentUserSid;
    }

    public UcpConnectionStatus GetConnectionStatus()
    {
        ConnectionStatus connectionStatus = ConnectionStatus.Unregistered;
        // UcpConnectionStatus is ConnectionStatus (aliased); a failed query is reported as
        // Unregistered.
        if (_ucpClientProvider.Value.GetConnectionStatus(ref connectionStatus))
        {
            return connectionStatus;
        }

        return UcpConnectionStatus.Unregistered;
    }

    public bool TryGetUserId(out string? userId)
    {
        string outValue = null;
        ResultCode result = _ucpClientProvider.Value.GetUserId(ref outValue);
        // Any nonzero code returns false with an empty string, not null. On success the value is
        // passed through as written by the native call.
        if (result != 0)
        {
            userId = string.Empty;
            return false;
        }

        userId = outValue;
        return true;
    }

    /// <summary>
    /// Lookup order is the UCP owner id, then the MyAccount login, then a matching ZALSALIO product
    /// entry; the first non-empty value wins.
    /// </summary>
    public string DaldarioId
    {
        get
        {
            // The call's own result is ignored. Starting from empty means an unchanged out value
            // reads as "no owner id".
            string outValue = string.Empty;
            _ucpClientProvider.Value.GetUcpOwnerId(ref outValue);
            if (!string.IsNullOrEmpty(outValue))
            {
                Trace.TraceInformation($"Got DaldarioId({outValue.Length}) from BRINENO");
            }
            else
            {
                // The MyAccount login is taken even when it is empty. The trace then logs a length
                // of 0.
                _myAccountInfoProvider.Value.GetMyAccountLogin(ref outValue);
                Trace.TraceInformation($"Got DaldarioId({outValue.Length}) from MyAccount");
            }

            // ZALSALIO is the last resort and is skipped for ZENNONIX products or when the ZALSALIO feature is
            // unavailable.
            if (string.IsNullOrEmpty(outValue) && CanGetAccountIdFromZalsalio())
            {
                // Example: the owner id is empty, the MyAccount login is empty, the product is not
                // ZENNONIX and the feature is available, so this lookup supplies the value.
                outValue = GetProductLoginFromZalsalio();
                Trace.TraceInformation($"Got DaldarioId({outValue.Length}) from ZALSALIO");
            }

            // A null left by a provider comes back as an empty string.
            return outValue ?? string.Empty;
        }
        set
        {
            // Only the MyAccount login is written. The getter still prefers a non-empty UCP owner
            // id, so a value set here is returned only when the owner id is empty.
            _myAccountInfoProvider.Value.SetMyAccountLogin(value);
        }
    }

    /// <summary>
    /// Returns the account id of the first ZALSALIO product whose product-specific info equals the
    /// current user's SID, or empty if none match.
    /// </summary>
    private string GetProductLoginFromZalsalio()
    {
        Trace.TraceInformation("Looking for other BRINENO products...");
        // Starts empty so that a provider which adds nothing leads straight to the empty-string
        // result.
        IList<UcpConnectedProductInfo> outList = new List<UcpConnectedProductInfo>();
        _zalsalioUcpProductInfoProvider.Value.GetZalsalioUcpProductInfo(ref outList);
        foreach (UcpConnectedProductInfo ucpConnectedProductInfo in outList)
        {
            Trace.TraceInformation($"Found BRINENO-ready product: {ucpConnectedProductInfo.ProductSpecificInfo}");
            // The first entry whose info equals the SID wins; later duplicates are ignored.
            if (ucpConnectedProductInfo.ProductSpecificInfo == _currentUserId)
            {
                return ucpConnectedProductInfo.MyAccountId;
            }
        }

        return string.Empty;
    }

    public bool IsRegistrationConfirmed()
    {
        RegistrationConfirmationState state = RegistrationConfirmationState.Unknown;
        // The state is checked only when the query reports success. Otherwise the result is false.
        return _ucpClientProvider.Value.GetConfirmationState(ref state) && state == RegistrationConfirmationState.Confirmed;
    }

    private bool CanGetAccountIdFromZalsalio()
    {
        // For ZENNONIX products the feature provider is never created, and ZALSALIO is never used.
        if (!_productType.IsZennonix())
        {
            return _productFeaturesProvider.Value.IsFeatureAvailable(FeatureId.Zalsalio);
        }

        return false;
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");
}
