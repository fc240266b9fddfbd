/*
 * Keeps an in-memory set of IPM content items of type T for one locale, loading it once at
 * construction and replacing it each time the service's subscription reports an update. The
 * initial load and every update are queued as tasks on a scheduler created with a limit of one.
 * Each apply rebuilds a dictionary that maps each item object to its native content handle while
 * holding _updateLock. It then completes DataLoadTask, raises ChangedEvent with the new items, and
 * disposes the previous handles. Readers take the same lock and work on snapshots, and
 * IpmContentProvider wraps the collection, reducing each change to its first item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
///     Source of the stream of IPM content
/// </summary>
/// <typeparam name="T">User class that corresponds to the IPM content type.</typeparam>
public sealed class IpmContentCollection<T> : IDisposable, IEnumerable<T> where T : EkaStruct
{
    public IpmContentCollection(IIpmService ipmService, Locale locale)
    {
        // T must carry NativeStructInfoAttribute, because the content type id comes from
        // EkaStructId.Get<T> and native content objects are cast to T.
        Guard.Assert(Attribute.GetCustomAttribute(typeof(T), typeof(NativeStructInfoAttribute)) != null,
            $"{nameof(Attribute)}.{nameof(Attribute.GetCustomAttribute)}(typeof(T), typeof({nameof(NativeStructInfoAttribute)})) != null");

        _ipmService = Guard.EnsureArgumentIsNotNull(ipmService);
        _locale = Guard.EnsureArgumentIsNotNull(locale);

        TraceInfo($"Culture for getting IPM content: {_locale.LocaleProperty}");

        // Subscribing before the first load is queued means an update that arrives while loading
        // is still queued on the same scheduler and not missed.
        Subscribe();
        TryLoadContent();
    }

    public event DataEventHandler<T[]> ChangedEvent;

    /// <summary>
    /// Completes on the first successful apply, from either the initial load or an update, and is
    /// cancelled by Dispose if nothing was applied before then.
    /// </summary>
    public Task DataLoadTask => _asyncLoadTask.Task;

    public IEnumerator<T> GetEnumerator()
    {
        lock (_updateLock)
        {
            // Copying the keys inside the lock gives callers a snapshot that stays valid when a
            // later apply replaces _contentHolder.
            return _contentHolder.Keys.ToList().GetEnumerator();
        }
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public bool IsDefaultContent(T content)
    {
        if (content == null)
        {
            return false;
        }

        lock (_updateLock)
        {
            if (_contentHolder.ContainsKey(content))
            {
                // The lookup goes through the comparer set in GetContentData, and an item not held
                // here falls through to "Content is missing" and false.
                return _contentHolder[content].IsDefault();
            }

            TraceInfo("Content is missing");
        }

        return false;
    }

    public bool HasContent(Guid expectedContentId)
    {
        Guard.ArgumentIsNotEmptyGuid(expectedContentId);

        lock (_updateLock)
        {
            // Items whose GetContentId yields null never match.
            var result = _contentHolder.Values.Any(content =>
                content.GetContentId() is { } contentId && contentId == expectedContentId);

            TraceInfo($"{(result ? "There is" : "There is not")} content with type = {typeof(T).Name} and id = {expectedContentId}");

            return result;
        }
    }

    public void Dispose() => Dispose(true);

    private void Subscribe()
    {
        var contentId = GetContentId();

        _updateSubscription = _ipmService.SubscribeToContentUpdates(contentId, _locale);
        _updateSubscription.OnContentUpdatedEvent += OnContentUpdated;
    }

    /// <summary>
    /// The handler only queues the apply, so it returns at once, and updates run through the same
    /// scheduler as the initial load.
    /// </summary>
    private void OnContentUpdated(uint contentTypeId, IContentArray contentArray) =>
        Task.Factory.StartNew(() =>
            {
                TraceInfo("Start async update the content recieved by subscription");
                ApplyNewContentArray(contentArray);
            },
            default,
            TaskCreationOptions.HideScheduler,
            _exclusiveScheduler);

    private void TryLoadContent() =>
        Task.Factory.StartNew(() =>
            {
                TraceInfo("Start async load");
                // A failed fetch yields None and nothing is applied, so the collection stays empty
                // and DataLoadTask stays pending until a subscription update arrives.
                GetContent().Do(ApplyNewContentArray);
            },
            default,
            TaskCreationOptions.HideScheduler,
            _exclusiveScheduler);

    private Option<IContentArray> GetContent()
    {
        var result = _ipmService.GetCustomizableContent(GetContentId(), _locale, out var contentArray);
        if (result != ResultCode.sOk)
        {
            TraceInfo("GetCustomizableContent failed with 0x{0:X}. Skip and wait for update", (int)result);
            return Option.None<IContentArray>();
        }

        return Option.Some(contentArray);
    }

    private void ApplyNewContentArray(IContentArray contentArray)
    {
        IContent[] previousContents;
        T[] newData;
        lock (_updateLock)
        {
            // After Dispose the handles are already released, so an apply still queued on the
            // scheduler does nothing.
            if (_disposed)
            {
                return;
            }

            TraceInfo("Start loading content data");
            // The old handles are captured before GetContentData replaces the dictionary, and they
            // are disposed only after ChangedEvent, outside the lock.
            previousContents = _contentHolder.Values.ToArray();

            GetContentData(contentArray);
            newData = _contentHolder.Keys.ToArray();

            TraceInfo("Arrived {0} items", newData.Length);
        }

        // TrySetResult does nothing on later applies, so only the first apply completes the task.
        _asyncLoadTask.TrySetResult(null);

        // Raised outside the lock with the snapshot taken inside it.
        ChangedEvent?.Invoke(this, new DataEventArgs<T[]>(newData));

        previousContents.ForEach(c => c.Dispose());

        TraceInfo("Update completed");
    }

    private void GetContentData(IContentArray source)
    {
        // A new dictionary is created rather than clearing the old one, whose handles are still
        // needed for disposal. With a null source it stays empty and ChangedEvent reports zero
        // items.
        _contentHolder = new Dictionary<T, IContent>(new IdentityEqualityComparer());
        if (source is null)
        {
            return;
        }

        // The guard is evaluated on every iteration and asserts that Count is below uint.MaxValue.
        for (var i = 0u; i < Guard.EnsureAssertion(source.Count(), value => value < uint.MaxValue); ++i)
        {
            var ipmContent = source.Get(i);

            // Each native content object is cast to T through object and becomes the key, with its
            // handle as the value.
            _contentHolder.Add((T)(object)ipmContent.GetContent(), ipmContent);
        }
    }

    private static void TraceInfo(string format, params object[] args)
    {
        var message = string.Format(format, args);
        var tracer = ComponentTracer.Get("Ipm");
        // Each message is prefixed with T's type name, for example "[Foo]Start async load".
        tracer.TraceInformation($"[{typeof(T).Name}]{message}");
    }

    private static uint GetContentId() => EkaStructId.Get<T>();

    /// <summary>
    /// Unsubscribing first stops new applies from being queued. Cancelling the task releases any
    /// waiters that are still pending. Setting _disposed under the lock makes applies that are
    /// already queued return before they touch the released handles.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (_updateSubscription != null)
        {
            _updateSubscription.OnContentUpdatedEvent -= OnContentUpdated;
            _updateSubscription.Dispose();
        }

        _asyncLoadTask.TrySetCanceled();

        lock (_updateLock)
        {
            _disposed = true;
            _contentHolder.Values.ForEach(c => c.Dispose());
        }

        if (disposing)
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The finalizer runs the same cleanup when Dispose was never called.
    /// </summary>
    ~IpmContentCollection() => Dispose(false);

    private ContentUpdateNotification _updateSubscription;
    private readonly IIpmService _ipmService;
    private readonly Locale _locale;

    private Dictionary<T, IContent> _contentHolder = new();
    private readonly object _updateLock = new();
    private bool _disposed;

    private readonly TaskCompletionSource<object> _asyncLoadTask = new();
    private readonly LimitedTaskScheduler _exclusiveScheduler = new(1);
}

///<summary>
///     Adapter for <see cref="IpmContentCollection{T}"/> to use it as source of <see cref="IpmContent{T}"/>
///</summary>
///<typeparam name="T">User class that corresponds to the IPM content type.</typeparam>
public sealed class IpmContentProvider<T> : IContentAvailability where T : EkaStruct
{
    /// <param name="ipmContentCollection">IPM content storage.</param>
    public IpmContentProvider(IpmContentCollection<T> ipmContentCollection)
    {
        Guard.ArgumentIsNotNull(ipmContentCollection);

        _ipmContentCollection = ipmContentCollection;
        // Each change is reduced to its first item, or to null when the new array is empty.
        _ipmContentCollection.ChangedEvent += (_, e) => ContentChanged(this, new DataEventArgs<T>(e.Value.FirstOrDefault()));
    }

    /// <summary>
    ///     Event that is raised when content is updated.
    /// </summary>
    public DataEventHandler<T> ContentChanged = EmptyDelegate.For<DataEventHandler<T>>();

    /// <summary>
    ///     Get any content from the source. Allows receiving content in case it was loaded during the creation of the provider.
    /// </summary>
    /// <returns>Loaded content from the storage.</returns>
    public Option<T> GetContent() => Option.FromReference(_ipmContentCollection.FirstOrDefault());

    /// <summary>
    ///     Get content from the source by the filter.
    /// </summary>
    /// <param name="filter">Filter condition.</param>
    /// <returns>Loaded content from the storage.</returns>
    public Option<T> GetContent(Func<T, bool> filter) => Option.FromReference(_ipmContentCollection.FirstOrDefault(filter));

    public bool HasContent(Guid contentId) => _ipmContentCollection.HasContent(contentId);

    public bool IsDefault(T content) => _ipmContentCollection.IsDefaultContent(content);

    public void WaitForContent()
    {
        // Only logs when the caller will actually block.
        if (!_ipmContentCollection.DataLoadTask.IsCompleted)
        {
            _trace.TraceInformation("Wait for content loaded.");
        }

        // Blocks until the first apply completes. If the collection was disposed first, the task
        // is cancelled and Wait throws AggregateException.
        _ipmContentCollection.DataLoadTask.Wait();
    }

    private readonly IpmContentCollection<T> _ipmContentCollection;
    private static readonly ComponentTracer _trace = ComponentTracer.Get("Ipm");
}
