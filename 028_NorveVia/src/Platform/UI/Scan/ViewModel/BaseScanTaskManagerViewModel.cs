using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Scan.ViewModel
{
    /// <summary>
    /// The scan page's view model: a product's list of scan tasks, built again each time the page
    /// is activated.
    /// </summary>
    public abstract class BaseScanTaskManagerViewModel : BaseViewModel, IActivationAware
    {
        protected BaseScanTaskManagerViewModel(IViewNavigator viewNavigator) : base("Scan")
        {
            ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        }

        protected IViewNavigator ViewNavigator { get; }

        public virtual void Activate() => UpdateTaskList();

        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Fills the product's task lists.
        /// </summary>
        protected virtual void UpdateTaskList()
        {
        }
    }
}
