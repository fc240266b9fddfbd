using Prism.Mvvm;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    public abstract class CheckableListItem : ListItemBase, ICheckableItem
    {
        protected CheckableListItem()
        {
        }

        protected CheckableListItem(string traceComponent) : base(traceComponent)
        {
        }

        #region Public properties

        /// <summary>
        /// Unchanged values return early, so bindings do not get redundant notifications.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked == value)
                    return;
                _isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        #endregion

        #region Private fields

        private bool _isChecked;

        #endregion
    }

    /// <summary>
    /// Adds an on/off state alongside the tick, with the same early return on unchanged values.
    /// </summary>
    public abstract class EnableListItemBase : CheckableListItem
    {
        #region Public properties

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                RaisePropertyChanged(nameof(Enabled));
            }
        }

        #endregion

        #region Internal methods

        // this method is used to set Enabled property of the enclosing scope item (for the non editable rule items)
        // without this the wrapper item reacts on the Enabled property change and recursively update rule item
        // (because enabled state for rule required by engine, to disable engine should be disabled on scope item )
        internal void SetEnabledWithoutNotification(bool enabled)
        {
            _enabled = enabled;
        }

        #endregion

        #region Private and trivial fields

        private bool _enabled;

        #endregion
    }
}
