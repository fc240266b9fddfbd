/*
 * Holds the activity window's display options as bindable properties: whether system and Kis
 * processes are shown, the view type and the filter text. ApplicationActivityViewModel has the
 * filter storage load this object and save it again.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity {
    public sealed class ApplicationActivityViewSettings : BaseViewModel {
        public ApplicationActivityViewSettings() {

            _showSystemProcesses = false;
            _showKisProcesses = false;
            _viewType = ActivityViewType.ListView;
        }


        public bool ShowSystemProcesses
        {
            get => _showSystemProcesses;
            // Each setter stores the value and raises PropertyChanged even when the value is
            // unchanged, so listeners can see repeated notifications.
            set
            {
                _showSystemProcesses = value;
                RaisePropertyChanged(nameof(ShowSystemProcesses));
            }
        }
        public bool ShowKisProcesses
        {
            get => _showKisProcesses;
            set
            {
                _showKisProcesses = value;
                RaisePropertyChanged(nameof(ShowKisProcesses));
            }
        }
        public ActivityViewType ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                RaisePropertyChanged(nameof(ViewType));
            }
        }

        /// <summary>
        /// Holds ViewType's name as a constant, so listeners can match its PropertyChanged events
        /// without a string literal.
        /// </summary>
        public const string ViewTypePropertyName = nameof(ViewType);

        public string FilteringText
        {
            get => _filteringText;
            set
            {
                _filteringText = value;
                RaisePropertyChanged(nameof(FilteringText));
            }
        }


        private bool _showSystemProcesses;
        private bool _showKisProcesses;

        private ActivityViewType _viewType;

        /// <summary>
        /// The constructor does not set this field, so FilteringText is null until it is first
        /// assigned.
        /// </summary>
        private string _filteringText;
    }
}
