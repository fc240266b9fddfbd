namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Kes.UI.AdaptiveAnomaliesControl;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    /// <summary>
    /// One heuristic of the adaptive anomalies control list: its description, the mode and action
    /// set for it and its exclusions. Edits are made on a clone held by a configurable value, which
    /// compares the clone with the original through Equals.
    /// </summary>
    public sealed class HeuristicInfoViewModel : BaseViewModel, ICloneable
    {
        private bool _isCheched;

        public HeuristicInfoViewModel(uint groupId, string groupName, uint id, string name, string description,
            HeuristicState state, HeuristicModeType mode, HeuristicActionType action, IEnumerable<HeuristicExclusion> exclusions)
        {
            Guard.ArgumentIsNotNull(exclusions, null, nameof(exclusions));

            GroupId = groupId;
            GroupName = groupName;
            Id = id;
            Name = name;
            Description = description;
            State = state;
            Mode = mode;
            Action = action;
            Exclusions = exclusions.ToList();
        }

        public uint GroupId { get; }

        public string GroupName { get; }

        public uint Id { get; }

        public string Name { get; }

        public string Description { get; }

        public HeuristicState State { get; }

        public HeuristicModeType Mode { get; set; }

        public HeuristicActionType Action { get; set; }

        public IList<HeuristicExclusion> Exclusions { get; }

        /// <summary>
        /// Set by the group that holds this heuristic; the group is told of every check change.
        /// </summary>
        public HeuristicGroupViewModel Group { get; set; }

        public bool IsCheched
        {
            get => _isCheched;
            set
            {
                if (SetProperty(ref _isCheched, value))
                    Group?.IsChechedChanged(this, value);
            }
        }

        public void Refresh() => RaiseAllPropertiesChanged();

        /// <summary>
        /// The settings entry for this heuristic: its id, the mode and action set for it and its exclusions.
        /// </summary>
        public Heuristic TransformToHeuristic()
        {
            var heuristic = new Heuristic { Id = Id, Mode = Mode, Action = Action };
            foreach (var exclusion in Exclusions)
                heuristic.Exclusions.Add(exclusion);
            return heuristic;
        }

        public object Clone() =>
            new HeuristicInfoViewModel(GroupId, GroupName, Id, Name, Description, State, Mode, Action, Exclusions)
            {
                Group = Group,
                _isCheched = _isCheched
            };

        public override bool Equals(object obj) =>
            obj is HeuristicInfoViewModel other &&
            GroupId == other.GroupId &&
            Id == other.Id &&
            Mode == other.Mode &&
            Action == other.Action &&
            Exclusions.SequenceEqual(other.Exclusions);

        public override int GetHashCode() => HashCode.Combine(GroupId, Id, Mode, Action);
    }
}
