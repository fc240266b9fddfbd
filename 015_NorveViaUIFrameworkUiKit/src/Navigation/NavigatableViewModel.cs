using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// A view model of a region's view: told when the region navigates to it and away from it, and
    /// asked for its navigation options.
    /// </summary>
    public abstract class NavigatableViewModel : BaseViewModel, INavigationAware
    {
        protected NavigatableViewModel() { }

        protected NavigatableViewModel(string traceComponent) : base(traceComponent) { }

        public virtual void OnNavigatedTo(NavigationContext context) { }

        public virtual void OnNavigatedFrom(NavigationContext context) { }

        public virtual void BuildOptions(NavigationOptionsBuilder builder) { }
    }

    /// <summary>
    /// A <see cref="NavigatableViewModel"/> that takes the parameters of the navigation to it.
    /// </summary>
    public abstract class NavigatableViewModel<TParams> : NavigatableViewModel, INavigationAware<TParams>
    {
        protected NavigatableViewModel() { }

        protected NavigatableViewModel(string traceComponent) : base(traceComponent) { }

        public abstract void SetParameters(TParams parameters);
    }
}
