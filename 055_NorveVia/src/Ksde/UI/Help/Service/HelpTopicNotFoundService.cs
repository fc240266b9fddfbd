/*
 * Shows the help-topic-not-found view whenever HelpProvider raises its static not-found event. The
 * handler captures the launcher for as long as the subscription exists.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Help.Service
{
    public sealed class HelpTopicNotFoundService
    {
        private readonly SingletonConstraint<HelpTopicNotFoundService> _singletonConstraint = new();
        public HelpTopicNotFoundService(ViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            HelpProvider.HelpTopicNotFoundEvent += (_, _) =>
            {
                viewLauncher.ShowHelpTopicNotFoundView();
            };
        }
    }
}
