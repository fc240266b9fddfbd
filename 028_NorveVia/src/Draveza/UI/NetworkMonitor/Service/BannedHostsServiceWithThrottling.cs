/*
 * Wraps a banned-hosts service so that reads of the banned list go through a throttled getter with
 * a five-second interval, while ban and unban calls pass straight to the service. After each ban,
 * unban or unban-all, and on request when reading, the getter's cache is cleared. Result codes
 * other than success or not-found surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;

using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.NetworkMonitor.Service;

/// <summary>
///     Provides throttled banned hosts service.
/// </summary>
public sealed class BannedHostsServiceWithThrottling
{
	private static readonly ComponentTracer Trace = ComponentTracer.Get("NetworkAttackBlocker");

	private readonly IBannedHosts _bannedHostsService;
	private readonly ThrottledFunc<IList<BannedHost>> _bannedHostsGetter;

	public BannedHostsServiceWithThrottling(IBannedHosts bannedHosts)
	{
		Guard.ArgumentIsNotNull(bannedHosts);
		_bannedHostsService = bannedHosts;
		_bannedHostsGetter = ThrottledFunc<IList<BannedHost>>.ThrottleFunc(LoadBannedHosts, TimeSpan.FromSeconds(5));
	}

	public IEnumerable<BannedHost> GetBannedHosts(bool withClearCache = false)
	{
		if (withClearCache)
		{
			ClearCache();
		}

		return _bannedHostsGetter.Execute();
	}

    public void BanHost(Option<IPAddress> ipAddress, uint timeout)
	{
		_bannedHostsService.BanHost(ipAddress, timeout);
		// The cache is cleared only after the service call returns; if that call throws, the
		// cached list is kept.
		ClearCache();
	}

	public void UnbanHost(Option<IPAddress> ipAddress)
	{
		_bannedHostsService.UnbanHost(ipAddress);
		ClearCache();
	}

	public void UnbanAll()
	{
		_bannedHostsService.UnbanAll();
		ClearCache();
	}

    private void ClearCache()
    {
	    _bannedHostsGetter.ClearCache();
    }

    private IList<BannedHost> LoadBannedHosts()
    {
	    var error = _bannedHostsService.GetBannedHosts(out var hosts);
	    Trace.TraceInformation($"GetBannedHosts: result = {error}");

    // Not-found means there are no banned hosts and yields an empty list. Any other code throws
    // UnexpectedValueException to the caller of GetBannedHosts.
    return error switch
    {
        ResultCode.eNotFound => [],
        ResultCode.sOk => hosts,
        _ => throw new UnexpectedValueException(error)
    };
    }
}
