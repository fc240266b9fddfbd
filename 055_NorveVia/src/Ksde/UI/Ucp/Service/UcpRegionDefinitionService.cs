/*
 * Loads the UCP region list once through the native region list interface taken from the UCP
 * client, caches it and tracks which entry is selected. RequestRegionList skips the call when a
 * non-empty list is already cached, when a GDPR region has not yet accepted the privacy policy, or
 * when a user setting forbids loading. Results come in through NotifyRegionListUpdated and
 * NotifyRegionListError, which store the list or the error code. Listeners then learn of them
 * through the RegionListAvailable event or the session callback.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Ksde.UI.Ucp.Service;

/// <summary>
/// Service to handle Ucp region logics.
/// </summary>
public sealed class UcpRegionDefinitionService
{
    /// <summary>
    /// The Tracer component.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Ucp);

    /// <summary>
    /// Receives region list errors passed to NotifyRegionListError.
    /// </summary>
    private readonly IUcpRegionDefinitionCallback _sessionCallback;

    private readonly IRegionList _ucpRegionListController;

    /// <summary>
    /// Handed to the native request, and also invoked directly on the skip and failure paths so
    /// that a response always arrives.
    /// </summary>
    private readonly IGetRegionListCallback _getRegionListCallback;

    private readonly AgreementsManager _agreementsManager;

    private readonly UserSettingsStorage _userSettingsStorage;

    /// <summary>
    /// Null until NotifyRegionListUpdated runs; a non-empty list here makes RequestRegionList
    /// return early.
    /// </summary>
    private IList<UcpRegionViewModel> _ucpRegionList;

    public UcpRegionDefinitionService(
        IUcpRegionDefinitionCallback sessionCallback,
        IUcpClient ucpClient,
        IUcpResultCode<UcpResultCode> resultCode,
        AgreementsManager agreementsManager,
        UserSettingsStorage userSettingsStorage)
    {
        Guard.ArgumentIsNotNull(sessionCallback);
        Guard.ArgumentIsNotNull(ucpClient);
        Guard.ArgumentIsNotNull(resultCode);
        Guard.ArgumentIsNotNull(agreementsManager);
        Guard.ArgumentIsNotNull(userSettingsStorage);

        // The callback is given this service and the result code mapping.
        _getRegionListCallback = new UcpGetRegionListCallback(this, resultCode);
        _sessionCallback = sessionCallback;
        _ucpRegionListController = ucpClient.QueryInterface<IRegionList>();
        _agreementsManager = agreementsManager;
        _userSettingsStorage = userSettingsStorage;
    }

    public event Action<UcpRegionViewModel> RegionSelectionChanged;

    public event Action<IList<UcpRegionViewModel>> RegionListAvailable;

    public UcpResultCode LastRegionListError { get; private set; }

    public void RequestRegionList()
    {
        IAsyncOperationController asyncOperationController;
        // A null or empty list allows a retry, so an earlier empty result is requested again on
        // the next call.
        if (_ucpRegionList != null && _ucpRegionList.Any())
        {
            // Skip loading region list if list has already been loaded and not empty
            return;
        }

        // Returns without invoking the callback and without changing LastRegionListError, so
        // listeners get no response at all.
        if (_agreementsManager.IsGdprRegion
            && !_agreementsManager.IsAgreementAccepted(AgreementType.PrivacyPolicy))
        {
            Tracer.TraceInformation("Skip request region list because agreement not accepted");
            return;
        }

        Tracer.TraceInformation("Ucp region list requesting");
        // The callback gets a fixed error code with an empty list, the same path as a failed
        // request, and the native call is never made.
        if (_userSettingsStorage.DoNotLoadRegionList)
        {
            Tracer.TraceWarning("Forced to skip loading region list");
            _getRegionListCallback.RegionListReceived(
                -2147483573,
                new List<Region>());
            return;
        }

        // The returned operation controller is not kept.
        var requestResult = _ucpRegionListController.AsyncGetRegionList(
            _getRegionListCallback,
            out asyncOperationController);
        // A failing result is cast to int and sent to the callback with an empty list; the
        // "requested" trace below is still written.
        if (requestResult != ResultCode.sOk)
        {
            Tracer.TraceWarning($"Ucp region list not available, returned {requestResult}");
            _getRegionListCallback.RegionListReceived((int)requestResult, new List<Region>());
        }

        Tracer.TraceInformation("Ucp region list requested");
    }

    public IList<UcpRegionViewModel> GetRegionList()
    {
        // Never returns null: an empty array stands in until a list has been stored.
        return _ucpRegionList ?? Enumerable.Empty<UcpRegionViewModel>().ToArray();
    }

    public void NotifyRegionSelected(UcpRegionViewModel region)
    {
        if (_ucpRegionList != null)
        {
            foreach (var ucpRegion in _ucpRegionList)
            {
                // An entry is selected only when both region and locale match, ignoring case, and
                // every other entry is cleared; for example "de" with "DE-DE" matches "DE" with
                // "de-de". With a loaded list, region must not be null.
                ucpRegion.IsSelected = string.Equals(ucpRegion.Region, region.Region, StringComparison.OrdinalIgnoreCase)
                                   && string.Equals(ucpRegion.Locale, region.Locale, StringComparison.OrdinalIgnoreCase);
            }
        }

        RegionSelectionChanged?.Invoke(region);
    }

    public void NotifyRegionListUpdated(IList<UcpRegionViewModel> ucpRegionList)
    {
        // A successful update clears any earlier error code.
        LastRegionListError = UcpResultCode.Success;
        _ucpRegionList = ucpRegionList;
        RegionListAvailable?.Invoke(ucpRegionList);
    }

    public void NotifyRegionListError(UcpResultCode errorCode)
    {
        // The cached list is left as it was, so an earlier good list stays available.
        LastRegionListError = errorCode;
        _sessionCallback.OnRegionListError(errorCode);
    }
}
