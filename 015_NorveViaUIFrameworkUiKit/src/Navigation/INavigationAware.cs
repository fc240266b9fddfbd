namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// A view or view model told when its region navigates to it and away from it.
    /// </summary>
    public interface INavigationAware
    {
        void OnNavigatedTo(NavigationContext context);

        void OnNavigatedFrom(NavigationContext context);

        /// <summary>
        /// Gives the options the region applies when it navigates away from this view.
        /// </summary>
        void BuildOptions(NavigationOptionsBuilder builder) { }
    }

    /// <summary>
    /// A view or view model that takes the parameters of the navigation to it.
    /// </summary>
    public interface INavigationAware<in TParameters>
    {
        void SetParameters(TParameters parameters);
    }
}
