/*
 * Problem notification view model that adds a command to open the provider's link in the default
 * browser, and carries the product type for the view to read.
 */
using System.Collections.Generic;
using System.Windows.Input;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Wpf;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class NotDefaultSecurityApplicationViewModel : ProblemNotificationViewModel
    {
        public NotDefaultSecurityApplicationViewModel(NotificationId id, NotificationSeverity severity,
                                                      IList<NotificationCommand> commands,
                                                      ProductUrlProvider urlProvider, ProductType productType)
            : base(id, severity, commands)
        {
            // The provider is used only later, inside the command, so checking it here makes a
            // null fail at construction rather than at click time.
            Guard.ArgumentIsNotNull(urlProvider, null, nameof(urlProvider));
            // The link is requested from the provider each time the command runs, not captured
            // once at construction.
            GotoKnowledgeBase = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.NotDefaultSecurityApplicationLink()));
            ProductType = productType;
        }

        public ICommand GotoKnowledgeBase { get; private set; }

        public ProductType ProductType { get; init; }
    }
}
