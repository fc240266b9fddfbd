using System;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// A navigation of a region; a handler of the navigating event may cancel it.
    /// </summary>
    public sealed class NavigateEventArgs : EventArgs
    {
        internal NavigateEventArgs(string regionName, string activeViewName, string targetViewName, NavigationDirection direction)
        {
            RegionName = regionName;
            ActiveViewName = activeViewName;
            TargetViewName = targetViewName;
            Direction = direction;
        }

        public string RegionName { get; }

        public string ActiveViewName { get; }

        public string TargetViewName { get; }

        public NavigationDirection Direction { get; }

        public bool Cancel { get; set; }
    }
}
