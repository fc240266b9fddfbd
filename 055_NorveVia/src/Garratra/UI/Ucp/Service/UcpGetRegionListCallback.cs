/*
 * Turns a native region-list result into view models for the region definition service. The
 * integer result is first converted to a UcpResultCode. On success, one entry is built for each
 * region and locale pair whose SaasStatus is not None and whose Locale is not null, and a single
 * empty entry is placed in front. On any other code, that code is passed on as an error. Either
 * outcome reaches the service through the UI executer, and the callback returns true after both
 * branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.Ksde.UI.Ucp.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Ucp.Service;

public sealed class UcpGetRegionListCallback : IGetRegionListCallback, IUnknownInterface
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Ucp);

    private readonly UcpRegionDefinitionService _service;
    private readonly IUcpResultCode<UcpResultCode> _resultCode;

    public UcpGetRegionListCallback(UcpRegionDefinitionService service, IUcpResultCode<UcpResultCode> resultCode)
    {
        Guard.ArgumentIsNotNull(service);
        Guard.ArgumentIsNotNull(resultCode);
        _service = service;
        _resultCode = resultCode;
    }

    public bool RegionListReceived(int result, IList<Region> regions)
    {
        Tracer.TraceInformation($"UcpGetRegionListCallback: region list received. Result: {result:X2}");

        var ucpResultCode = _resultCode.Cast(result);
        switch (ucpResultCode)
        {
            case UcpResultCode.Success:
                // For example, a region with two locales, one with SaasStatus.None, yields the
                // empty entry plus one pair, which is 2 items. ToArray runs the query here, so the
                // UI delegate gets a finished array and not a deferred query over regions.
                var ucpRegionList = Enumerable.Repeat(UcpRegionViewModel.CreateEmpty(_service), 1).Concat(
                    regions.SelectMany(r => r.Locales.Select(l => new { Region = r, Locale = l })
                        .Where(l => l.Locale.SaasStatus is not SaasStatus.None && l.Locale.Locale is not null))
                    .Select(l => new UcpRegionViewModel(l.Region, l.Locale, _service))).ToArray();

                Tracer.TraceInformation($"Ucp region list: {string.Join(", ", ucpRegionList.Select(r => r.Locale))}");

                Executers.InUiAsync(() => _service.NotifyRegionListUpdated(ucpRegionList));
                break;

            default:
                Tracer.TraceError($"UcpGetRegionListCallback: ucpResultCode = {ucpResultCode}");

                // The converted code is captured and forwarded, so the service can tell failure
                // kinds apart.
                Executers.InUiAsync(() => _service.NotifyRegionListError(ucpResultCode));

                break;
        }
        
        return true;
    }

    public T QueryInterface<T>()
    {
        Tracer.TraceError($"UcpGetRegionListCallback: attempt to query interface to {typeof(T).FullName}");

        // Every T is refused after logging, so callers must not rely on interface queries.
        throw new NotSupportedException();
    }
}
