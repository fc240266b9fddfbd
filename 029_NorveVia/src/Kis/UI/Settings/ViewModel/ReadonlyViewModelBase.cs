using System.Windows.Input;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// A settings page that only shows information: nothing on it is applied, and its one action
    /// goes back to the page it was opened from.
    /// </summary>
    public abstract class ReadonlyViewModelBase : BaseViewModel
    {
        protected ReadonlyViewModelBase(BackNavigationService backNavigationService)
        {
            Guard.ArgumentIsNotNull(backNavigationService, nameof(backNavigationService));
            BackCommand = new DelegateCommand(() => backNavigationService.GoBack());
        }

        public ICommand BackCommand { get; }
    }
}
