namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// One navigation of a region: from which view to which, in which direction, with which
    /// parameters.
    /// </summary>
    public sealed class NavigationContext
    {
        internal NavigationContext(Region region, RegionView sourceView, RegionView targetView, NavigationDirection direction, object parameters)
        {
            Region = region;
            SourceView = sourceView;
            TargetView = targetView;
            Direction = direction;
            Parameters = parameters;
        }

        public Region Region { get; }

        public RegionView SourceView { get; }

        public RegionView TargetView { get; }

        public NavigationDirection Direction { get; }

        public object Parameters { get; }
    }
}
