/*
 * Runs the license-sharing requests of activation (create a subaccount, share a license with a
 * subaccount, fetch share-token data) and turns their asynchronous callbacks into step actions.
 * Each request method builds a new sharing-license provider from the UCP client, starts the call
 * with this object as the callback, and keeps the returned cancellation handle. A success callback
 * clears both fields and then calls a virtual hook that subclasses override. An error callback
 * clears both fields and passes only the numeric result code to ReportError. Cancelling aborts the
 * stored handle and drops the provider.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.DataCollection;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UserDataCollection;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.Common;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.KLS;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class BaseShareLicenseRequestStep : BaseUcpRequestStep,
  ICreateSubaccountCallback,
  IShareLicenseWithSubaccountCallback,
  IGetShareLicenseTokenDataCallback
{
    /// <summary>
    /// Handle of the request now in flight. OnCancelled cancels it, and every callback sets it back
    /// to null.
    /// </summary>
    private IAsyncOperationController? _cancellable;
    /// <summary>
    /// Provider used by the pending request, held only until a callback or a cancel clears it.
    /// </summary>
    private ISharingLicenseProvider? _sharingLicenseProvider;

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = $"creating with collection initializer")]
    public required IScenarioStep EnterActivationCode { get; set; }

    /// <inheritdoc />
    public override void OnCancelled()
    {
        // Cancels the in-flight request, if there is one, before the provider reference is
        // dropped.
        Cancel(ref _cancellable);
        _sharingLicenseProvider = null;
        base.OnCancelled();
    }

    protected ResultCode ShareLicenseWithSubaccount(ShareLicenseWithSubaccountParams requestData)
    {
        // Every request gets a fresh provider. The out argument overwrites _cancellable, so
        // starting a second request before the first one completes replaces the stored handle.
        _sharingLicenseProvider = (Services).UcpLicensingFactory.CreateSharingLicenseProvider(Services.UcpClient);
        return _sharingLicenseProvider.ShareLicenseWithSubaccountAsync(requestData, (IShareLicenseWithSubaccountCallback)this, out _cancellable);
    }

    protected ResultCode GetShareLicenseTokenData(GetShareLicenseTokenDataParams requestData)
    {
        _sharingLicenseProvider = (Services).UcpLicensingFactory.CreateSharingLicenseProvider(Services.UcpClient);
        return _sharingLicenseProvider.GetShareLicenseTokenDataAsync(requestData, (IGetShareLicenseTokenDataCallback)this, out _cancellable);
    }

    protected ResultCode CreateSubAccount(SubaccountCreateParams requestData)
    {
        _sharingLicenseProvider = (Services).UcpLicensingFactory.CreateSharingLicenseProvider(Services.UcpClient);
        return _sharingLicenseProvider.CreateSubaccountAsync(requestData, (ICreateSubaccountCallback)this, out _cancellable);
    }

    /// <inheritdoc />
    protected override bool SwitchToEnterActivationCode()
    {
        ((Controller)).ExecuteStep((IScenarioStep)EnterActivationCode);
        return true;
    }

    /// <summary>
    /// Default hooks do nothing and return false. The callback implementations below ignore this
    /// value and always return true.
    /// </summary>
    protected virtual bool OnSubaccountCreated(SubaccountCreateResponse c) => false;
    protected virtual bool OnDataReceived(ShareLicenseTokenDataResponse response) => false;
    protected virtual bool OnLicenseShared(ShareLicenseWithSubaccountResponse c) => false;

    bool IGetShareLicenseTokenDataCallback.OnDataReceived(ShareLicenseTokenDataResponse response)
    {
        Guard.ArgumentIsNotNull(response, null, "response");
        // The fields are cleared before the hook runs, so a hook that starts a new request keeps
        // its new provider and handle instead of having them wiped afterwards.
        ClearRequest();
        OnDataReceived(response);
        return true;
    }

    /// <summary>
    /// errorInfo is dropped here, and only resultCode reaches ReportError.
    /// </summary>
    bool IGetShareLicenseTokenDataCallback.OnError(int resultCode, ErrorInfo errorInfo)
    {
        this.OnError(resultCode);
        return true;
    }

    bool ICreateSubaccountCallback.OnSubaccountCreated(SubaccountCreateResponse response)
    {
        ClearRequest();
        OnSubaccountCreated(response);
        return true;
    }

    /// <summary>
    /// Shared by all three OnError callbacks: it clears the pending request, then lets ReportError,
    /// which subclasses may override, decide what happens next.
    /// </summary>
    private void OnError(int resultCode)
    {
        ClearRequest();
        ReportError(resultCode);
    }

    bool ICreateSubaccountCallback.OnError(int resultCode, ErrorInfo errorInfo)
    {
        OnError(resultCode);
        return true;
    }

    bool IShareLicenseWithSubaccountCallback.OnLicenseShared(ShareLicenseWithSubaccountResponse response)
    {
        ClearRequest();
        OnLicenseShared(response);
        return true;
    }

    bool IShareLicenseWithSubaccountCallback.OnError(int resultCode, ErrorInfo errorInfo)
    {
        OnError(resultCode);
        return true;
    }

    private void ClearRequest()
    {
        _cancellable = null;
        _sharingLicenseProvider = null;
    }
}
