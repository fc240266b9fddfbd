/*
 * A popup window that shows one balloon notification. The constructor takes the notification id
 * from the view model, picks a close timeout from it, sets the view model as DataContext and hosts
 * the supplied view as Content. When the window has loaded, it decides whether to auto-close and
 * plays the sound. After the first render, its automation peer announces the balloon to screen
 * readers. The context menu resource is given the same DataContext, and the IAccessibilityAware
 * check passes only when a visible balloon control has a non-empty string header.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.UI.Core.Visuals.Controls.BalloonControl;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Accessibility;
using NorveVia.UI.Framework.UiKit.Controls.Automation.Core;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Balloons.Container;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.View
{
  public partial class BalloonWindow : PopupWindow, IAccessibilityAware
  {
    /// <summary>
    /// A static tracer shared by every balloon window and by the nested peer.
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Balloon");

    private readonly Platform.NativeInterop.Enums.Notification.NotificationId _notificationId;
    private readonly BallonWindowsAutomationPeer _peer;

    public BalloonWindow(BalloonViewModel viewModel, BalloonViewInfo balloonView, PopupWindowPlacementService popupWindowPlacementService)
      : base(popupWindowPlacementService, PopupWindowKind.Balloon)
    {
      Guard.ArgumentIsNotNull(viewModel);
      Guard.ArgumentIsNotNull(balloonView);
      // The peer is created once and returned from OnCreateAutomationPeer, so RaiseShown goes
      // through the same peer instance that WPF exposes.
      _peer = new BallonWindowsAutomationPeer(this);
      _notificationId = (Platform.NativeInterop.Enums.Notification.NotificationId) viewModel.BalloonNotification.RawNotificationId;
      // This must follow the assignment of _notificationId, because GetDefaultTimeout switches on
      // that field. The trace below treats the value as seconds.
      CloseTimeout = GetDefaultTimeout(viewModel.BalloonNotification.Data);
      DataContext = viewModel;
      BalloonView = balloonView.View;
      InitializeComponent();
      // AutoClose is decided only once the window has loaded, so until then it keeps the
      // dependency property default of false.
      Loaded += (sender, args) =>
      {
        AutoClose = GetAutoCloseMode(viewModel.BalloonNotification.Data);
        viewModel.PlaySound();
      };
      ContentRendered += (sender, args) => _peer.RaiseShown(_notificationId);
      Content = BalloonView;
      // Context menus sit outside the window's visual tree and do not inherit its DataContext, so
      // it is copied here. FindResource throws if the resource key is missing.
      var contextMenu = (System.Windows.Controls.ContextMenu) FindResource("BalloonContextMenu");
      contextMenu.DataContext = DataContext;
      Trace.TraceInformation($"{_notificationId} will closed in {CloseTimeout} seconds");
    }

    protected override AutomationPeer OnCreateAutomationPeer() => _peer;

    public static readonly DependencyProperty AutoCloseProperty = DependencyProperty.Register(nameof (AutoClose), typeof (bool), typeof (BalloonWindow), new PropertyMetadata(false));

    public bool AutoClose
    {
      get => (bool) this.GetValue(AutoCloseProperty);
      set => this.SetValue(AutoCloseProperty, value);
    }

    public object BalloonView { get; }

    private uint GetDefaultTimeout(Platform.NativeInterop.Details.EkaStruct notificationData)
    {
      switch (_notificationId)
      {
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationParentalControlLoadCategories:
          return 8;
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationIpmDaemonMarketingGroup:
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationIpmPluginMarketingGroup:
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationParentalControlNetButton:
          // For example, a marketing group notification carrying NewsBalloon data stays open 60
          // seconds, while the same id with any other data stays open 8.
          return (uint) (notificationData is NewsBalloon ? 60 : 8);
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationSkypeHidden:
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationMessengersHidden:
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationMessengersAntibruteforceHidden:
          return 10;
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationPromoBanner:
          return 10;
        case Platform.NativeInterop.Enums.Notification.NotificationId.NotificationSelfProtection:
          return 60;
        default:
          return 8;
      }
    }

    /// <summary>
    /// The constructor sets the default from GetDefaultTimeout, but callers may overwrite it
    /// afterwards.
    /// </summary>
    public uint CloseTimeout { get; set; }

    private bool GetAutoCloseMode(Platform.NativeInterop.Details.EkaStruct notificationData)
    {
      // Returns true for all data except a BrowserSslProblemBalloon whose problem type is
      // BrowserCertificateChanged. That single case stays open until it is closed by other means.
      if (!(notificationData is BrowserSslProblemBalloon bspBalloon) || bspBalloon.ProblemInfo.ProblemType != Platform.NativeInterop.Eka.Bl.BrowserSslProblemType.BrowserCertificateChanged)
        return true;
      Trace.TraceInformation($"Don't close {typeof (BrowserSslProblemBalloon)} balloon");
      return false;
    }

    bool IAccessibilityAware.Validate()
    {
      // Only a visible BalloonControl counts. A header that is not a string, such as a UI element,
      // fails validation.
      var balloonControl = this.FindVisualChild<BalloonControl>(control => control.Visibility == Visibility.Visible);
      return balloonControl != null && balloonControl.Header is string content && !string.IsNullOrEmpty(content);
    }

    private sealed class BallonWindowsAutomationPeer : BaseFrameworkElementAutomationPeer<BalloonWindow>
    {
      private readonly string _shownActionId;

      /// <summary>
      /// Each window gets its own GUID as the activity id of its shown notification.
      /// </summary>
      public BallonWindowsAutomationPeer(BalloonWindow owner)
        : base(owner) => this._shownActionId = Guid.NewGuid().ToString();

      public void RaiseShown(Platform.NativeInterop.Enums.Notification.NotificationId notificationId)
      {
        // Skips the work when no UI Automation client is listening for notification events.
        if (!ListenerExists(System.Windows.Automation.Peers.AutomationEvents.Notification))
          return;
        Trace.TraceInformation($"Raise balloon notification. Notification id = {notificationId}");
        this.RaiseNotificationEvent(System.Windows.Automation.AutomationNotificationKind.ItemAdded, System.Windows.Automation.AutomationNotificationProcessing.ImportantAll, this.GetNameText(), this._shownActionId);
      }

      protected override string GetClassNameCore()
      {
        // Reported as a plain window to automation clients, whatever the actual control class is.
        return "Window";
      }

      protected override AutomationControlType GetAutomationControlTypeCore()
      {
        return AutomationControlType.Window;
      }

      protected override string GetNameText()
      {
        // Formats a localized name from the product type and the header of the visible balloon
        // control, using an empty header when no control is visible.
        BalloonControl source = this.Owner.FindVisualChild<BalloonControl>((Func<BalloonControl, bool>) (control => control.IsVisible));
        return NorveVia.UI.Core.Localization.Resources.LocalizedResourcesProvider.GetResourceStringWithParam("Window_AutomationName", "Balloons", ("ProductName", (object) BalloonControl.GetProductType((DependencyObject) this.Owner)), ("Header", source?.Header ?? (object) string.Empty));
      }
    }
  }
}
