/*
 * Groups heuristic view models under one tri-state check. The constructor points each child's
 * Group back at this instance, and children report their own check changes through
 * IsChechedChanged. The group's setter pushes a value down to every child while those reports are
 * muted, then raises a single notification.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.UI.Framework.Disposables;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public class HeuristicGroupViewModel : BaseViewModel
    {
        private bool _childCheckProcessingSupressed;

        public HeuristicGroupViewModel(uint groupId, string groupName, IEnumerable<HeuristicInfoViewModel> heuristics)
        {
            Guard.ArgumentIsNotNull(groupName, null, nameof(groupName));
            Guard.ArgumentIsNotNull(heuristics, null, nameof(heuristics));

            GroupId = groupId;
            GroupName = groupName;
            // ToList forces the lazy Select, so every child gets its Group back-reference during
            // construction.
            Heuristics = heuristics.Select(h => { h.Group = this; return h; }).ToList();
        }

        public uint GroupId { get; }

        public string GroupName { get; }

        public bool? IsCheched
        {
            get
            {
                // All is tested first, so an empty group reads as true; with two of three children
                // checked, the result is null.
                if (Heuristics.All(h => h.IsCheched))
                    return true;

                if (Heuristics.None(h => h.IsCheched))
                    return false;

                return null;
            }

            set
            {
                // The using block clears the mute flag even if a child setter throws.
                using (SupressChildCheckProcessingSupress())
                {
                    // A null value changes no child but still raises the notification.
                    if (value.HasValue)
                    {
                        Heuristics.ForEach(h => h.IsCheched = value.Value);
                    }
                }

                RaisePropertyChanged(nameof(IsCheched));
            }
        }

        public ICollection<HeuristicInfoViewModel> Heuristics { get; }

        internal void IsChechedChanged(HeuristicInfoViewModel heuristic, bool isChecked)
        {
            Guard.ArgumentIsNotNull(heuristic, null, nameof(heuristic));

            if (!_childCheckProcessingSupressed)
                RaisePropertyChanged(nameof(IsCheched));
        }

        private IDisposable SupressChildCheckProcessingSupress()
        {
            _childCheckProcessingSupressed = true;
            return Disposable.Create(() => _childCheckProcessingSupressed = false);
        }
    }
}
