/*
 * Base for a report row that can be expanded as a group. Its expansion and selection state live in
 * the parent controller and are looked up by the group's index, so Parent and Index must be set
 * through the explicit interfaces before IsExpanded or IsSelected is used. Expanding goes through
 * Parent.BeginExpanding and completes in OnExpanded, which stores the child items and marks the
 * index expanded. Changes of an ActiveTask source reach the group through a weakly held relay and
 * raise PropertyChanged for Header.
 */
using System;
using System.ComponentModel;
using System.Threading;

using NorveVia.UI.Core.Collections.ViewModels;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public abstract class LocalizedGroup<TSourceEvent> : LocalizedEvent<TSourceEvent>, IControlledByParent, IIndexed, IVirtualGroup,
    INotifyPropertyChanged, IGroup, ICancellableGroup
    where TSourceEvent : IBaseEvent
{
    private bool _subscribed;

    protected LocalizedGroup()
    {
    }

    public string Header
    {
        get
        {
            var receiveEvent = SourceEvent;
            // Header stays empty while no source event is assigned.
            return receiveEvent is null ? string.Empty : LocalizeHeader(receiveEvent);
        }
    }

    /// <summary>
    /// A null source or one that is not an ActiveTask counts as finished.
    /// </summary>
    public bool IsFinished => (SourceEvent as ActiveTask)?.IsFinished ?? true;

    IGroupController IControlledByParent.Parent { get; set; }
    int IIndexed.Index { get; set; }

    public int Index => ((IIndexed)this).Index;
    public IGroupController Parent => ((IControlledByParent)this).Parent;

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsExpanded
    {
        get => Parent.IsExpanded(Index);
        set
        {
            // Expanding without a source event does nothing: no state change and no notification.
            if (value)
            {
                if (SourceEvent is not null)
                {
                    Parent.BeginExpanding(this);
                }
            }
            else
            {
                // Collapsing updates the parent at once, while expanding only marks the index
                // expanded later, in OnExpanded.
                Parent.SetExpandedState(Index, false);
                OnPropertyChanged(nameof(IsExpanded));
            }
        }
    }

    void IVirtualGroup.OnExpanded(IVirtualSource items)
    {
        Items = items;

        Parent.SetExpandedState(Index, true, items);
        OnPropertyChanged(nameof(IsExpanded));
    }

    public override bool IsSelected
    {
        get => Parent.IsSelected(Index);
        set
        {
            Parent.SetSelectedState(Index, value);
            OnPropertyChanged(nameof(IsSelected));
        }
    }

    public IVirtualSource Items { get; private set; }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Hash and equality use only the runtime type and the index, so two groups of the same type at
    /// the same index are equal whatever their source events; changing Index while the group sits
    /// in a hash-based collection misplaces it.
    /// </summary>
    public override int GetHashCode()
    {
        return Index;
    }

    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }
        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        return GetType() == obj.GetType() && ((IIndexed)obj).Index == Index;
    }

    protected void TrySubscribeToChanged(ActiveTask activeTask)
    {
        // _subscribed is set even when the task is null, so after one call later calls subscribe
        // nothing.
        if (_subscribed)
        {
            return;
        }

        // для оптимизации добавлено добавлено локальное событие, наследники групп переопределяют это событие
        // и подписываются/отписываются от источника событий
        if (activeTask is not null)
        {
            // The relay holds the group weakly, so the task's event alone does not keep the group
            // alive.
            activeTask.Changed += new ChangedRelay(this, activeTask).Handle;
        }
        _subscribed = true;
    }

    /// <summary>
    /// Forwards task changes to the group without keeping the group alive; removes itself from the
    /// task once the group has been collected.
    /// </summary>
    private sealed class ChangedRelay
    {
        private readonly WeakReference<LocalizedGroup<TSourceEvent>> _group;
        private readonly ActiveTask _task;

        public ChangedRelay(LocalizedGroup<TSourceEvent> group, ActiveTask task)
        {
            _group = new WeakReference<LocalizedGroup<TSourceEvent>>(group);
            _task = task;
        }

        public void Handle(object sender, EventArgs e)
        {
            if (_group.TryGetTarget(out var group))
            {
                group.OnChanged(sender, e);
            }
            else
            {
                // Unsubscription happens lazily, on the first change raised after the group has
                // been collected.
                _task.Changed -= Handle;
            }
        }
    }

    private void OnChanged(object sender, EventArgs e)
    {
        OnChanged();
    }

    /// <summary>
    /// Derived groups may override this to raise more notifications; the base only refreshes
    /// Header.
    /// </summary>
    protected virtual void OnChanged()
    {
        OnPropertyChanged(nameof(Header));
    }

    protected abstract string LocalizeHeader(TSourceEvent source);

    public override string ToString() => Header;

    public CancellationTokenSource CancellationTokenSource { get; set; } = new();
}
