/*
 * Pairs one category value with an IsBlocked flag. The setter raises PropertyChanged on every
 * assignment, even when the value is unchanged, and CategoriesGroup handles each such event by
 * writing the status.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    public class ContentCategory<T> : BaseViewModel
    {
        private bool _isBlocked;

        public ContentCategory(T category)
        {
            Value = category;
        }

        public T Value { get; private set; }

        public bool IsBlocked
        {
            get
            {
                return _isBlocked;
            }

            set
            {
                _isBlocked = value;
                RaisePropertyChanged(nameof(IsBlocked));
            }
        }
    }
}
