namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Threading.Tasks;
    using NorveVia.Kes.UI.AdaptiveAnomaliesControl;
    using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Extensions;
    using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
    using NorveVia.Platform.NativeInterop.Eka.Sw;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.Settings;

    /// <summary>
    /// The heuristics of adaptive anomalies control: the product's heuristic groups merged with the
    /// mode, action and exclusions the settings hold for each. Edits made through Configure stay
    /// pending here until the settings page takes them (GetChangedHeuristics) or discards them.
    /// NeedSync tells that the product knows heuristics the settings do not hold yet.
    /// </summary>
    public sealed class HeuristicsCollectionViewModel : BaseViewModel, ICollection<HeuristicInfoViewModel>, INotifyCollectionChanged
    {
        public HeuristicsCollectionViewModel(IHeuristicGroupsProvider heuristicGroupsProvider,
            ICompatibilityLayerSettings<Settings> settings, ComponentTracer tracer)
            : base(tracer)
        {
            _heuristicGroupsProvider = Guard.EnsureArgumentIsNotNull(heuristicGroupsProvider, null, nameof(heuristicGroupsProvider));
            _settings = Guard.EnsureArgumentIsNotNull(settings, null, nameof(settings));

            _heuristicGroupsProvider.HeuristicInfoChanged += LoadHeuristics;
            _settings.Changed += (_, __) => Rebuild();

            LoadHeuristics();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public bool NeedSync
        {
            get => _needSync;
            private set => SetProperty(ref _needSync, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public bool IsReadonly => _settings.GetSettings().HeuristicGroups.Mandatory;

        public bool HasChanges => _changedHeuristicIds.Count > 0;

        public int Count => _heuristics.Count;

        bool ICollection<HeuristicInfoViewModel>.IsReadOnly => true;

        public IEnumerable<HeuristicInfoViewModel> GetChangedHeuristics() =>
            _heuristics.Where(h => _changedHeuristicIds.Contains(h.Id)).ToList();

        /// <summary>
        /// Applies the change to the heuristic with this id and keeps it as a pending edit; an id
        /// that no heuristic has is ignored.
        /// </summary>
        public void Configure(uint heuristicId, Action<HeuristicInfoViewModel> configurator)
        {
            Guard.ArgumentIsNotNull(configurator, null, nameof(configurator));

            var heuristic = _heuristics.FirstOrDefault(h => h.Id == heuristicId);
            if (heuristic == null)
            {
                Tracer.TraceWarning($"No heuristic with id '{heuristicId}' to configure");
                return;
            }

            configurator(heuristic);
            if (_changedHeuristicIds.Add(heuristicId) && _changedHeuristicIds.Count == 1)
                RaisePropertyChanged(nameof(HasChanges));
        }

        public void Discard()
        {
            bool hadChanges = HasChanges;
            _changedHeuristicIds.Clear();
            Rebuild();
            if (hadChanges)
                RaisePropertyChanged(nameof(HasChanges));
        }

        /// <summary>
        /// Writes the heuristics the settings lack, with the product's recommended mode, into the
        /// pending settings.
        /// </summary>
        public void SyncHeuristics()
        {
            var groupsInfo = _groupsInfo;
            _settings.Apply(settings =>
            {
                foreach (var groupInfo in groupsInfo)
                {
                    var group = settings.HeuristicGroups.Value.FirstOrDefault(g => g.Id == groupInfo.Id);
                    if (group == null)
                    {
                        group = new HeuristicGroup { Id = groupInfo.Id };
                        settings.HeuristicGroups.Value.Add(group);
                    }

                    foreach (var heuristicInfo in groupInfo.Heuristics)
                    {
                        if (group.Heuristics.All(h => h.Id != heuristicInfo.Id))
                            group.Heuristics.Add(heuristicInfo.TransformToHeuristic());
                    }
                }
                return settings;
            });
            Rebuild();
        }

        public IEnumerator<HeuristicInfoViewModel> GetEnumerator() => _heuristics.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool Contains(HeuristicInfoViewModel item) => _heuristics.Contains(item);

        public void CopyTo(HeuristicInfoViewModel[] array, int arrayIndex) => _heuristics.CopyTo(array, arrayIndex);

        void ICollection<HeuristicInfoViewModel>.Add(HeuristicInfoViewModel item) => throw new NotSupportedException();

        bool ICollection<HeuristicInfoViewModel>.Remove(HeuristicInfoViewModel item) => throw new NotSupportedException();

        void ICollection<HeuristicInfoViewModel>.Clear() => throw new NotSupportedException();

        #region Private

        private void LoadHeuristics()
        {
            IsLoading = true;
            Task.Run(() => _heuristicGroupsProvider.GetHeuristicGroups())
                .ContinueWith(task => InUiAsync(() =>
                {
                    if (task.IsFaulted)
                        Tracer.TraceError($"Loading heuristic groups failed: {task.Exception}");
                    else
                        _groupsInfo = task.Result;

                    Rebuild();
                    IsLoading = false;
                }));
        }

        /// <summary>
        /// Builds the list anew from the product's groups and the current settings; pending edits
        /// are laid over the settings' values again.
        /// </summary>
        private void Rebuild()
        {
            var pending = GetChangedHeuristics().ToDictionary(h => h.Id);
            var settingsGroups = _settings.GetSettings().HeuristicGroups.Value;
            bool needSync = false;

            _heuristics.Clear();
            foreach (var groupInfo in _groupsInfo)
            {
                var settingsGroup = settingsGroups.FirstOrDefault(g => g.Id == groupInfo.Id);
                foreach (var heuristicInfo in groupInfo.Heuristics)
                {
                    var heuristic = settingsGroup?.Heuristics.FirstOrDefault(h => h.Id == heuristicInfo.Id);
                    if (heuristic == null)
                    {
                        needSync = true;
                        heuristic = heuristicInfo.TransformToHeuristic();
                    }

                    if (pending.TryGetValue(heuristicInfo.Id, out var edited))
                    {
                        _heuristics.Add(edited);
                        continue;
                    }

                    _heuristics.Add(new HeuristicInfoViewModel(groupInfo.Id, groupInfo.Name, heuristicInfo.Id,
                        heuristicInfo.Name, heuristicInfo.Description, default(HeuristicState),
                        heuristic.Mode, heuristic.Action, heuristic.Exclusions.Select(e => e.Clone())));
                }
            }

            _changedHeuristicIds.IntersectWith(_heuristics.Select(h => h.Id));
            NeedSync = needSync;
            RaisePropertyChanged(nameof(IsReadonly));
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private readonly IHeuristicGroupsProvider _heuristicGroupsProvider;
        private readonly ICompatibilityLayerSettings<Settings> _settings;
        private readonly List<HeuristicInfoViewModel> _heuristics = new List<HeuristicInfoViewModel>();
        private readonly HashSet<uint> _changedHeuristicIds = new HashSet<uint>();
        private IList<HeuristicGroupInfo> _groupsInfo = Array.Empty<HeuristicGroupInfo>();
        private bool _needSync;
        private bool _isLoading;

        #endregion
    }
}
