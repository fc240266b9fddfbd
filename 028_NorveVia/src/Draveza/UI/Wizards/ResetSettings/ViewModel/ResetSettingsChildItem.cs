/*
 * A checkable child entry under a root item in the reset tree. It keeps its settings name, its
 * default flag and its parent.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class ResetSettingsChildItem : BaseViewModel
    {
        private bool _isChecked;

        public ResetSettingsChildItem(ResetSettingsRootItem parentItem, SettingsAggregatedName name, bool isDefault)
        {
            Guard.ArgumentIsNotNull(parentItem, nameof(parentItem));

            Name = name;
            IsDefault = isDefault;
            Parent = parentItem;
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                // Raised on every set, even when the value is unchanged. The parent root listens
                // for this property name to refresh its tri-state check.
                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        public bool IsVisible
        {
            // Items that are already at their defaults are hidden, and the root leaves them out of
            // VisibleChildren.
            get => !IsDefault;
        }

        public SettingsAggregatedName Name { get; private set; }

        public bool IsDefault { get; private set; }

        public ResetSettingsRootItem Parent { get; private set; }
    }
}
