/*
 * Wraps one heuristic exclusion as a checkable list item. The wrapped exclusion reaches the base
 * class through the HeuristicExclusion override, and IsChecked holds a local selection flag that
 * raises a change notification only when its value really changes.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
    using NorveVia.Platform.UI.Settings.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public class HeuristicExclusionItemViewModel : HeuristicExclusionBaseViewModel, ICheckableItem
    {
        private readonly HeuristicExclusion _heuristicExclusion;

        private bool _isChecked;

        public HeuristicExclusionItemViewModel(HeuristicExclusion heuristicExclusion)
        {
            // Null is rejected here, so the HeuristicExclusion override never returns null.
            Guard.ArgumentIsNotNull(heuristicExclusion, null, nameof(heuristicExclusion));
            _heuristicExclusion = heuristicExclusion;
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }

            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    RaisePropertyChanged(nameof(IsChecked));
                }
            }
        }

        internal override HeuristicExclusion HeuristicExclusion => _heuristicExclusion;
    }
}
