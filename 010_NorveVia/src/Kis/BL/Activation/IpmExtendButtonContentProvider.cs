/*
 * Answers extend-license content queries for a list of license ids, serving what it can from a
 * per-id cache and fetching only the unknown ids from the wrapped provider. A query first splits
 * the ids with TryGetDataFromCache, and if none are missing the caller's callback runs
 * synchronously. Otherwise a nested proxy callback takes the provider's answer, records it with
 * UpdateDataInCache, and then re-reads the cache for the original id list. The caller therefore
 * gets previously cached and newly fetched content together. Every cache read and write takes the
 * same lock.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// Extend license:
/// Retrieves additional IPM content for the extend license button and caches it per license id.
/// </summary>
public sealed class IpmExtendButtonContentProvider
{
    private readonly IIpmExtendLicenseContentProvider _provider;

    private ComponentTracer Trace { get; } = ComponentTracer.Get(nameof(Activation));

    /// <summary>
    /// Keyed by license id: Some(content) when the provider returned content for that id, None when
    /// the id was queried but got no content, and no entry when the id has never been answered and
    /// still needs fetching.
    /// </summary>
    private readonly Dictionary<Guid, Option<ExtendLicenseContent>> _ipmContent = new();

    private readonly object _sync = new();

    public IpmExtendButtonContentProvider(
        IIpmExtendLicenseContentProvider provider)
    {
        Guard.ArgumentIsNotNull(provider);
        _provider = provider;
    }

    /// <summary>
    /// When every id is cached, this invokes the callback itself, leaves operationController null
    /// and returns sOk; otherwise it returns the provider's result code and controller.
    /// </summary>
    public ResultCode GetExtendLicenseContentAsync(
        IList<Guid> licenseIds,
        IExtendLicenseContentAsyncCallback callback,
        out ICancellable operationController)
    {
        Guard.ArgumentIsNotNull(licenseIds);
        Guard.ArgumentIsNotNull(callback);
        operationController = null;

        // Example: ids [A, B, C] with A cached with content, B cached as None and C absent gives
        // cachedData [A's content] and idsToFetch [C].
        var (cachedData, idsToFetch) = TryGetDataFromCache(licenseIds);

        if (idsToFetch.Count == 0)
        {
            Trace.TraceInformation("IPM content from cache");
            callback.OnResult((int)ResultCode.sOk, cachedData);
            return ResultCode.sOk;
        }

        // The proxy is given the full licenseIds rather than idsToFetch, so its final cache read
        // returns content for every requested id.
        var cConverter = new ExtendLicenseContentAsyncCallbackProxy(this, licenseIds, callback);

        return _provider.GetExtendLicenseContentAsync(idsToFetch, cConverter, out operationController);
    }

    /// <summary>
    /// Ids cached as None count as answered, so they add nothing to result and are not fetched
    /// again; result keeps the order of ids, and duplicate ids are added once per occurrence.
    /// </summary>
    public (IList<ExtendLicenseContent> result, IList<Guid> idsToFetch) TryGetDataFromCache(IList<Guid> ids)
    {
        var result = new List<ExtendLicenseContent>();
        var idsNotInCache = new List<Guid>();

        lock (_sync)
        {
            foreach (var id in ids)
            {
                if (_ipmContent.TryGetValue(id, out var content))
                {
                    if (content.HasValue)
                    {
                        result.Add(content.Value);
                    }
                }
                else
                {
                    idsNotInCache.Add(id);
                }
            }
        }

        return (result, idsNotInCache);
    }

    /// <summary>
    /// TryAdd keeps any existing entry, so ids cached before the fetch keep their earlier value and
    /// a later answer never replaces an earlier one; ids with no matching LicenseId in contents are
    /// stored as None so they are not requested again, and contents for ids outside queryIds are
    /// ignored.
    /// </summary>
    public void UpdateDataInCache(IList<Guid> queryIds, IList<ExtendLicenseContent> contents)
    {
        lock (_sync)
        {
            foreach (var id in queryIds)
            {
                var index = contents.IndexOf(c => c.LicenseId == id);

                if (index < 0)
                {
                    _ipmContent.TryAdd(id, Option.None<ExtendLicenseContent>());
                }
                else
                {
                    _ipmContent.TryAdd(id, Option.FromReference(contents[index]));
                }
            }
        }
    }

    private sealed class ExtendLicenseContentAsyncCallbackProxy : EkaLikeObject, IExtendLicenseContentAsyncCallback
    {
        private readonly IExtendLicenseContentAsyncCallback _callback;
        private readonly IpmExtendButtonContentProvider _parent;
        private readonly IList<Guid> _requestIds;

        public ExtendLicenseContentAsyncCallbackProxy(
            IpmExtendButtonContentProvider parent,
            IList<Guid> requestIds,
            IExtendLicenseContentAsyncCallback callback)
        {
            Guard.ArgumentIsNotNull(parent);
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(requestIds);
            _requestIds = requestIds;
            _parent = parent;
            _callback = callback;
        }

        /// <summary>
        /// Passes the provider's result code through unchanged but replaces its contents with the
        /// cache view of the whole request, which includes entries cached before this fetch.
        /// </summary>
        ResultCode IExtendLicenseContentAsyncCallback.OnResult(int result, IList<ExtendLicenseContent> contents)
        {
            _parent.UpdateDataInCache(_requestIds, contents);
            var cachedData = _parent.TryGetDataFromCache(_requestIds).result;
            return _callback.OnResult(result, cachedData);
        }
    }
}
