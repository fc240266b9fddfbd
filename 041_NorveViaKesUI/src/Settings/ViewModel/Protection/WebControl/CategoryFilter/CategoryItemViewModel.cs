using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter
{
    /// <summary>
    /// One ticked category of the web control category lists (content and format categories).
    /// </summary>
    public class CategoryItemViewModel<TCategory> : BaseViewModel
    {
        private bool? _enabled;

        public CategoryItemViewModel(TCategory category)
        {
            Category = category;
        }

        public TCategory Category { get; }

        public virtual bool? Enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value)
                {
                    return;
                }

                _enabled = value;
                RaisePropertyChanged(nameof(Enabled));
            }
        }
    }
}
