/*
 * Announces page changes to screen readers. Once loaded, the control finds a PathPanel in its
 * visual tree and watches its CurrentSegment property through a notifier, and it detaches the
 * handler on unload. When a segment with a view becomes current and a peer already exists, it
 * waits for that view to load and then raises a localized notification carrying the page title.
 * The nested peer reports a group named after the current page title, which it reads through the
 * same notifier.
 */
using System;
using NorveVia.Kis.UI.MainWindow.Controls.Navigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Services;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Shell.MainWindow.Controls;

public sealed class MainWindowContent : ContentControl
{
    /// <summary>
    /// Built on the first OnCreateAutomationPeer call, so every later call returns the same peer,
    /// and IsValueCreated tells whether WPF has requested one yet.
    /// </summary>
    private readonly Lazy<MainWindowContentAutomationPeer> _automationPeerProvider;
    /// <summary>
    /// Fixed per instance and sent as the activity id of every page notification this control
    /// raises.
    /// </summary>
    private readonly Guid _guid = Guid.NewGuid();

    private PropertyChangeNotifier<PathPanel, PathSegment> _pathPanelNotifier;

    public MainWindowContent()
    {
        this.WhenLoaded(() =>
        {
            PathPanel pathPanel = this.FindVisualChild<PathPanel>();
            if (pathPanel is not null)
            {
                _pathPanelNotifier = new(pathPanel, PathPanel.CurrentSegmentProperty);
                _pathPanelNotifier.ValueChanged += PathPanelNotifierChanged;
            }
        });
        this.WhenUnloaded(() =>
        {
            if (_pathPanelNotifier is not null)
            {
                _pathPanelNotifier.ValueChanged -= PathPanelNotifierChanged;
            }
        });
        _automationPeerProvider = new(() => new MainWindowContentAutomationPeer(this));
    }

    protected override AutomationPeer OnCreateAutomationPeer()
        => _automationPeerProvider.Value;

    private void PathPanelNotifierChanged(PathPanel source, PathSegment oldValue, PathSegment newValue)
    {
        // A segment without a view has no title to announce.
        if (newValue?.View is null)
        {
            return;
        }

        // If no peer was ever requested, nothing is announced and no peer is created here.
        if (_automationPeerProvider.IsValueCreated)
        {
            // The announcement waits until the new view has loaded.
            newValue.View.WhenLoaded(() =>
            {
                string announcementName = LocalizedResourcesProvider.GetResourceStringWithParam(
                    "OpenPage_AutomationName",
                    "Common",
                    ("PageTitle", PageTitle.GetTitle(newValue.View)));
                _automationPeerProvider.Value.RaiseNotificationEvent(
                    AutomationNotificationKind.ItemAdded,
                    AutomationNotificationProcessing.ImportantAll,
                    announcementName,
                    _guid.ToString());
            });
        }
    }

    private sealed class MainWindowContentAutomationPeer : FrameworkElementAutomationPeer
    {
        public MainWindowContentAutomationPeer(MainWindowContent owner)
            : base(owner)
        { }

        protected override AutomationControlType GetAutomationControlTypeCore()
            => AutomationControlType.Group;

        protected override string GetLocalizedControlTypeCore()
        {
            return LocalizedResourcesProvider.GetResourceString(
                "OpenPage_AutomationLocalizedControlType",
                "Common");
        }

        protected override string GetNameCore()
        {
            // The notifier is null before the first load or when no PathPanel was found, so the
            // name is empty.
            PathPanel pathPanel = Guard.EnsureArgumentIsInstanceOfType<MainWindowContent>(Owner)._pathPanelNotifier?.PropertySource;
            if (pathPanel?.CurrentSegment?.View is null)
            {
                return string.Empty;
            }

            return PageTitle.GetTitle(pathPanel.CurrentSegment.View);
        }
    }
}
