namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// How a region treats a view once it is left: whether it stays in the history, whether back
    /// navigation passes over it, and whether it may be left at all.
    /// </summary>
    public sealed class NavigationOptions
    {
        public bool KeepInHistory { get; set; } = true;

        public bool SkipOnBackNavigation { get; set; }

        public NavigateFromPermission CanNavigateFrom { get; set; } = NavigateFromPermission.Allow;
    }

    /// <summary>
    /// Collects the options that a view and its view model give in
    /// <see cref="INavigationAware.BuildOptions"/>.
    /// </summary>
    public sealed class NavigationOptionsBuilder
    {
        internal NavigationOptions Options { get; } = new();

        public NavigationOptionsBuilder SetKeepInHistory(bool keepInHistory)
        {
            Options.KeepInHistory = keepInHistory;
            return this;
        }

        public NavigationOptionsBuilder CopyFrom(NavigationOptions options)
        {
            Options.KeepInHistory = options.KeepInHistory;
            Options.SkipOnBackNavigation = options.SkipOnBackNavigation;
            Options.CanNavigateFrom = options.CanNavigateFrom;
            return this;
        }
    }
}
