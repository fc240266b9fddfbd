/*
 * Wraps a notification about a protection component for display, adding the component id and a
 * command that opens a help page in the default browser. Severity, commands and optional
 * customization data go straight to the base class.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class ComponentDisabledViewModel : CustomizableNotificationViewModel
{
    public ComponentDisabledViewModel(NotificationId id,
                                      NotificationSeverity severity,
                                      ProtectionComponentId component,
                                      ProductUrlProvider urlProvider,
                                      IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                      Option<CustomizedNotificationData> customizationData)
        : base(id, severity, commands, customizationData)
    {
        Component = component;

        // The URL is fetched inside the lambda, so the provider is queried each time the command's
        // delegate runs, not at construction.
        GotoKnowledgeBase = new NavigateExternalCommand(() => NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HelpURLSettingsAntiBanner()));
    }

    public ProtectionComponentId Component { get; private set; }

    public System.Windows.Input.ICommand GotoKnowledgeBase { get; private set; }
}
