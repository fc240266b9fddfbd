/*
 * Shows quarantined threats as a read-only observable list for binding, with the newest status
 * change first. LoadAsync fetches the whole list off the UI thread and then replaces the contents.
 * While attached, provider change notifications are queued on one task chain, behind the load and
 * behind each other. Each change removes the changed threats and re-inserts the ones still
 * restorable at the front. Detaching cancels any queued work.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Threats;
using ThreatChange = NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange;

namespace NorveVia.UI.Platform.Views.Quarantine.Model;

public sealed class ThreatCollection : ReadOnlyObservableCollection<Threat>
{
    private readonly ThreatsProvider _threatsProvider;
    private Task _task;
    /// <summary>
    /// Starts with an empty handler, so it can be raised without a null check.
    /// </summary>
    public event EventHandler LoadedEvent = (_, _) => { };
    private CancellationTokenSource _cancellationTokenSource = new();

    public ThreatCollection(ThreatsProvider threatsProvider) :
        base(new ObservableCollection<Threat>())
    {
        Guard.ArgumentIsNotNull(threatsProvider, null, nameof(threatsProvider));
        _threatsProvider = threatsProvider;
    }

    public void AttachToThreatsProvider()
    {
        // A cancelled source cannot be reset, so each attach gets a fresh one; work queued earlier
        // keeps the old token.
        _cancellationTokenSource = new CancellationTokenSource();
        _threatsProvider.ThreatListChangedEvent += OnThreatListChanged;
    }

    public void DetachFromThreatsProvider()
    {
        // Cancelling before unsubscribing stops continuations that have not yet started from
        // changing Items after detach.
        _cancellationTokenSource.Cancel();
        _threatsProvider.ThreatListChangedEvent -= OnThreatListChanged;
    }

    public void LoadAsync()
    {
        QuarantineTracer.TraceInformation("Load threats async");

        // The query runs on the default scheduler. The continuation is bound to the calling
        // thread's synchronization context, which must exist, so Items changes only there.
        // LoadAsync must run before any change notification, because those are chained onto _task.
        _task = Task.Factory
            .StartNew(() => _threatsProvider
                    .GetThreats(ThreatFilter.Quarantined)
                    .OrderByDescending(threatViewModel => threatViewModel.StatusChangeTime)
                    .ToArray(), _cancellationTokenSource.Token)
            .ContinueWith(task =>
                {
                    // Clear followed by AddRange replaces the whole list. A faulted or cancelled
                    // fetch skips this step and leaves the list unchanged.
                    Items.Clear();
                    Items.AddRange(task.Result);
                    LoadedEvent(this, EventArgs.Empty);
                    QuarantineTracer.TraceInformation(
                        $"Loaded threats {(Items.Any() ? string.Join(", ", Items.Select(threat => $"0x{threat.ThreatID:X}")) : "(none)")}");
                },
                _cancellationTokenSource.Token,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
    }

    private void OnThreatListChanged(object sender, DataEventArgs<List<ThreatChange>> dataEventArgs)
    {
        var threatChangeList = dataEventArgs.Value;

        QuarantineTracer.TraceInformation($"Threats changed {
            string.Join(", ", threatChangeList.Select(threatChange =>
                $"(ThreatID 0x{threatChange.ThreatID:X}, NewThreatStatus {(ThreatStatus)threatChange.NewThreatStatus})"))}");

        //parallelel processing workaround
        _task = _task.ContinueWith(
            _ => new
            {
                ThreatCollection = _threatsProvider
                    .GetThreatsByThreatChanges(
                        threatChangeList.Where(threatChange => threatChange.NewThreatStatus != (uint)ThreatStatus.Infected))
                    .AsParallel()
                    .Where(threat =>
                    {
                        QuarantineTracer.TraceInformation(
                            "(ThreatID 0x{0:X}, Status {1}, CouldBeRestored {2})",
                            threat.ThreatID, (ThreatStatus)threat.Status, threat.CouldBeRestored);

                        // Threats that cannot be restored are dropped here, so they leave the list
                        // rather than being re-inserted.
                        return threat.CouldBeRestored;
                    })
                    .OrderBy(threat => threat.StatusChangeTime)
                    .ToArray(),
                ThreatIdSet = threatChangeList.Select(threatChange => threatChange.ThreatID).ToHashSet()
            }, _cancellationTokenSource.Token, TaskContinuationOptions.None, TaskScheduler.Default).
                ContinueWith(task =>
                {
                    // Every changed ID is removed, including Infected ones that are never
                    // re-fetched, so a threat that becomes Infected disappears.
                    Items.RemoveAll(threat => task.Result.ThreatIdSet.Contains(threat.ThreatID));

                    foreach (var threat in task.Result.ThreatCollection)
                    {
                        // Items arrive sorted oldest first and each goes to index 0, so the newest
                        // ends on top: times 5 then 9 leave 9, 5 ahead of older entries.
                        Items.Insert(0, threat);
                    }
                }, _cancellationTokenSource.Token, TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
    }
}
