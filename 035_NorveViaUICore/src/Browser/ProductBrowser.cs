/*
 * Hosts a WebBrowser control that hands out its own COM services through its site, records
 * navigation results, and sizes and zooms loaded pages to the screen DPI. Each new control
 * increments a static instance count, and only the finalizer decrements it. When the ActiveX sink
 * is created, a connection point routes navigation errors into AddError. When a document completes
 * with a URL and a connected state, the control filters message 522 on the render window while
 * Control is held, resizes its client area to the body, zooms content at non-default DPI, hooks
 * mouse-up and script errors, and raises success. Later DPI changes repeat the resize and zoom.
 */
#nullable disable
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using NorveVia.UI.Core.Browser.ComInterfaces;
using NorveVia.UI.Core.Browser.ComInterfaces.Constants;
using NorveVia.UI.Core.Browser.ComObjects;
using NorveVia.UI.Core.Browser.Extensions;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Core.Browser.Services.BrowserSiteInvoker;
using NorveVia.UI.Core.Browser.Services.Events;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Framework.Weak;
using Size = System.Drawing.Size;
#nullable restore
#pragma warning disable 1591

namespace NorveVia.UI.Core.Browser
{
#nullable disable
  //
  // Summary:
  //     Display Web content on a Windows Form.
  [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
  public sealed class ProductBrowser : SafeWebBrowser
  {
    //
    // Summary:
    //     Web browser custom site.
    private class CustomWebBrowserSite : WebBrowserSite, ComInterfaces.IServiceProvider
    {
      /// <summary>
      /// One object built from the host control, returned for both the IHttpSecurity and the
      /// IWindowForBindingUI queries.
      /// </summary>
      private readonly IWindowForBindingUI _windowForBindingUi;

      /// <summary>
      /// Returned only when both the service GUID and the interface GUID equal the
      /// InternetSecurityManager GUID.
      /// </summary>
      private readonly IInternetSecurityManager _internetSecurityManager;

      public CustomWebBrowserSite(WebBrowser host)
        : base(host)
      {
        new DuckInvoker<WebBrowserSite>(this);
        _internetSecurityManager = new InternetSecurityManager();

        _windowForBindingUi = new WindowForBindingUi(host);
      }

      //
      // Summary:
      //     Returns an instance of the native WebBrowser object.
      //
      // Parameters:
      //   guidService:
      //     GUID of the service to retrieve.
      //
      //   riid:
      //     GUID of the object the service should return.
      //
      //   service:
      //     Pointer to the interface specified by riid.
      //
      // Returns:
      //     S_OK if the instance was returned successfully.
      public uint QueryService(ref Guid guidService, ref Guid riid, out IntPtr service)
      {
        // The two riid checks ignore guidService, so any service request for these interfaces gets
        // the binding UI object, and they are tested before the security manager pair.
        if (riid == BrowserComGuids.HttpSecurity)
        {
          service = Marshal.GetComInterfaceForObject(_windowForBindingUi, typeof(IHttpSecurity));
          return (uint)HResult.Ok;
        }

        if (riid == BrowserComGuids.WindowForBindingUi)
        {
          service = Marshal.GetComInterfaceForObject(_windowForBindingUi, typeof(IWindowForBindingUI));
          return (uint)HResult.Ok;
        }

        var securityManager = BrowserComGuids.InternetSecurityManager;
        if (guidService == securityManager && riid == securityManager)
        {
          service = Marshal.GetComInterfaceForObject(_internetSecurityManager, typeof(IInternetSecurityManager));
          return (uint)HResult.Ok;
        }

        // Any other pair of GUIDs yields a zero pointer and NoInterface.
        service = IntPtr.Zero;
        return (uint)HResult.NoInterface;
      }
    }

    //
    // Summary:
    //     Global Ie server, this is need for disabling audio and cursor overriding
    private class IeServer : NativeWindow
    {
      /// <summary>
      /// Subclasses an existing native window by its handle, so its messages pass through WndProc
      /// below before default handling.
      /// </summary>
      public IeServer(IntPtr handle)
      {
        AssignHandle(handle);
      }

      protected override void WndProc(ref Message m)
      {
        // Message 522 is dropped while either Control key reports pressed; all other messages, and
        // 522 without Control, go to the base handler.
        if (m.Msg == 522 &&
            (User32Dll.GetKeyState(VirtualKey.LeftControl).HasFlag(KeyStateFlags.Pressed) ||
             User32Dll.GetKeyState(VirtualKey.RightControl).HasFlag(KeyStateFlags.Pressed)))
        {
          return;
        }

        base.WndProc(ref m);
      }
    }

    /// <summary>
    /// Event sink attached through the connection point in SubscribeEvents; its NavigationError
    /// event is routed to OnNavigationError.
    /// </summary>
    private readonly WebBrowserEvents _webBrowserEvents;

    private readonly BrowserContentZoomer _zoomer;

    /// <summary>
    /// Non-null only between SubscribeEvents and UnsubscribeEvents, which is what the null check in
    /// UnsubscribeEvents relies on.
    /// </summary>
    private AxHost.ConnectionPointCookie _connectionPoint;
    /// <summary>
    /// Current subclass on the render window, released and replaced on each completed navigation
    /// where the view window is found.
    /// </summary>
    private IeServer _ieServer;

    /// <summary>
    /// Static, so it counts across all instances; it is changed with Interlocked because finalizers
    /// run on a separate thread.
    /// </summary>
    private static int _activeInstancesCount;

    public ProductBrowser()
    {
      Interlocked.Increment(ref _activeInstancesCount);
      Trace.TraceInformation($"New instance. IE version {Version}");
      // ServicePointManager is process-wide, so a version below 11 turns off revocation checks for
      // every request in the process, not just this control.
      if (Version.Major < 11)
      {
        Trace.TraceInformation("Certificates for revocation will not be checked");
        ServicePointManager.CheckCertificateRevocationList = false;
      }

      _webBrowserEvents = new WebBrowserEvents();
      _zoomer = new BrowserContentZoomer(this);
      // Kept as the baseline that OnNavigationCompleted passes to the zoomer's SetDefaultScale.
      DefaultScaleFactor = WindowScreenMonitoringService.SystemDpi;
      Navigating += (o, args) => Trace.TraceInformation($"Start navigating [{args.TargetFrameName}]{args.Url.GetLeftPart(UriPartial.Path)}");
      ProgressChanged += (o, args) => Trace.TraceDebug($"Loading progress: {args.CurrentProgress}");
      StatusTextChanged += (o, args) => { if (StatusText.IsNotNullOrWhiteSpace()) Trace.TraceInformation($"Status Text Changed: {StatusText}"); };
      ClientSizeChanged += (o, args) => Trace.TraceDebug($"ClientSize changed: {ClientSize}");
    }

    public event EventHandler<HtmlElementEventArgs> DocumentMouseUp;

    /// <summary>
    /// Balances the constructor's increment; no other code lowers the count.
    /// </summary>
    ~ProductBrowser()
    {
      Interlocked.Decrement(ref _activeInstancesCount);
    }


    /// <summary>
    /// Check if page has javascript control
    /// </summary>
    public bool IsJavascriptEnabled { get; private set; }

    public Dpi ScaleFactor { get; set; }
    public Dpi DefaultScaleFactor { get; set; }

    /// <summary>
    /// True while the static count is above zero.
    /// </summary>
    static public bool HasActiveInstances { get => _activeInstancesCount > 0; }

    /// <summary>
    /// Raises DocumentMouseUp with null event arguments, so handlers must accept a null
    /// HtmlElementEventArgs.
    /// </summary>
    public void RaiseDocumentMouseUp()
    {
      OnDocumentMouseUp(this, null);
    }

    /// <summary>
    /// Handle DPI change by outer service
    /// </summary>
    public void OnChangeDpi(WindowScreenMonitoringService sender, DpiChangedEventArguments eventArgs)
    {
      eventArgs.ArgumentIsNotNull();
      // An equal DPI is a no-op; otherwise ScaleFactor is stored first, so GetScale inside
      // ResizeWindow already uses the new value.
      if (eventArgs.NewDpi.Equals(ScaleFactor))
      {
        Trace.TraceInformation($"DPI stand still at {eventArgs.NewDpi}");
        return;
      }
      ScaleFactor = eventArgs.NewDpi;
      TryGetDocument().Do(doc => {
        ResizeWindow(doc);
        // Zoom is relative to Dpi.Default: a NewDpi.X twice Dpi.Default.X gives 2.
        var zoom = eventArgs.NewDpi.X / Dpi.Default.X;
        Trace.TraceInformation($"ZoomToDpi dpi changed to: {eventArgs.NewDpi}, scale content to: {zoom}");
        _zoomer.ZoomContent(doc.Body, zoom, ResizeMode);
      }
      );
    }

    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    protected override WebBrowserSiteBase CreateWebBrowserSiteBase()
    {
      return new CustomWebBrowserSite(this);
    }

    protected override void OnParentChanged(EventArgs e)
    {
      // Fix
      // https://stackoverflow.com/questions/18222332/webbrowser-error-winformscontrols-axhost-systemnotsupportedexception-when-inser
      try
      {
        // An InvalidCastException from the base handler is swallowed, so re-parenting the control
        // does not throw.
        base.OnParentChanged(e);
      }
      catch (InvalidCastException)
      {
        // no op
      }
      // End of fix
    }

    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    protected override void CreateSink()
    {
      // Fix
      // https://connect.microsoft.com/VisualStudio/feedback/details/731020/webbrowser-control-crashes-application-disconnect-connectionpoints-on-exit-false-exception
      try
      {
        // An InvalidCastException here is swallowed, and SubscribeEvents still runs afterwards.
        base.CreateSink();
      }
      catch (InvalidCastException)
      {
        // There is no documentation about this exception and how to handle it
      }
      // End of fix
      SubscribeEvents();
    }

    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    protected override void DetachSink()
    {
      // The connection point is disconnected before the base sink is detached, the reverse of the
      // order in CreateSink.
      UnsubscribeEvents();
      base.DetachSink();
    }

    //
    // Summary:
    //     Handles document loading completed event.
    //
    // Parameters:
    //   document:
    //     Loaded document.
    protected override void OnDocumentCompleted(HtmlDocument document)
    {
      base.OnDocumentCompleted(document);

      // Only documents with a URL go through the connection-state check; a null URL skips it
      // entirely.
      if (document.Url != null)
      {
        ProcessDocument(document);
      }
      else
      {
        // When IE fails open IE windows with error page
        // we have `document.CompleteState` (in InternetExplorer interface)
        // equal Interactive instead of Complete and `document.Url` = null
        Trace.TraceInformation("No document url");
        // Success is raised with the null URL, so RaiseSuccess receivers can see null here.
        RaiseSuccess(document.Url);
      }
    }

    private void OnNavigationError(object sender, WebBrowserNavigationErrorEventArgs e)
    {
      // The error is recorded and logged; e itself is not changed.
      AddError(e);
      Trace.TraceWarning($"Navigation error: {e}. Ignore and continue.");
    }

    private void OnNavigationCompleted(HtmlDocument document)
    {
      document.ArgumentIsNotNull();
      // Runs before the body check, so the render-window subclass is attached even to documents
      // without a body.
      DisableMouseZooming(document);

      if (document.Body != null)
      {
        ResizeWindow(document);

        // Zoom is applied only when the scale differs from 1 by at least 0.05; at default DPI the
        // content keeps its own size.
        if (!IsDefaultDpi())
        {
          _zoomer.SetDefaultScale(DefaultScaleFactor.ScaleX);
          _zoomer.ZoomContent(document.Body, GetScale(), ResizeMode);
        }
      }

      if (document.Window != null)
      {
        SubscribeOnWindowEvents(document.Window);
      }
      SubscribeOnDocumentEvents(document);
      // JavaScript counts as enabled when invoking the script name "Date" returns any non-null
      // value.
      IsJavascriptEnabled = document.InvokeScriptName("Date") != null;
      // Raised last, after resizing and event hookup, so listeners see the final ClientSize.
      RaiseSuccess(document.Url);
    }

    private void SubscribeOnDocumentEvents(HtmlDocument document)
    {
      // The removal lambda captures this same document, so the wrapper unsubscribes from the
      // object it was attached to.
      document.MouseUp += WeakEventHandler.Wrap<HtmlElementEventHandler>(OnDocumentMouseUp, h => document.MouseUp -= h);
    }

    private void SubscribeOnWindowEvents(HtmlWindow window)
    {
      window.Error += WeakEventHandler.Wrap<HtmlElementErrorEventHandler>(OnDocumentError, h => window.Error -= h);
    }

    private void OnDocumentMouseUp(object sender, HtmlElementEventArgs e)
    {
      Trace.TraceInformation("Handle MouseUp event");
      DocumentMouseUp?.Invoke(this, e);
    }

    private void OnDocumentError(object sender, HtmlElementErrorEventArgs e)
    {
      Trace.TraceError($"Document error[{e.LineNumber}]: {e.Description}");
    }

    private double GetScale()
    {
      // An explicit ScaleFactor wins; without one, the ratio comes from the control's own Graphics
      // DPI, so a DpiX twice Dpi.Default.X gives 2.
      if (ScaleFactor is not null)
        return ScaleFactor.ScaleX;

      using (var graphics = CreateGraphics())
      {
        return graphics.DpiX / Dpi.Default.X;
      }
    }

    private void ResizeWindow(HtmlDocument document)
    {
      document.Body.ArgumentIsNotNull();
      double scale = GetScale();
      Trace.TraceInformation($"DPI scale = {scale}");
      // Any ResizeMode other than these three cases leaves ClientSize unchanged.
      switch (ResizeMode)
      {
        case SizeToContent.WidthAndHeight:
          {
            // Takes the larger of the scroll and offset sizes on each axis, then scales and rounds
            // up: with scale 1.5 and widths 801 and 790, the width becomes ceil(1201.5) = 1202.
            var client = document.Body.ScrollRectangle;
            var offset = document.Body.OffsetRectangle;
            ClientSize = new Size((int)Math.Ceiling(scale * Math.Max(client.Width, offset.Width)),
                (int)Math.Ceiling(scale * Math.Max(client.Height, offset.Height)));
          }
          break;
        case SizeToContent.Height:
          // The current width is kept as is; only the content height is scaled.
          ClientSize = new Size(ClientSize.Width, (int)Math.Ceiling(scale * document.Body.ScrollRectangle.Size.Height));
          break;
        case SizeToContent.Width:
          ClientSize = new Size((int)Math.Ceiling(scale * document.Body.ScrollRectangle.Size.Width), ClientSize.Height);
          break;
      }

      Trace.TraceInformation($"ClientSize={ClientSize}, " +
                             $"ScrollArea={document.Body.ScrollRectangle.Size}, " +
                             $"OffsetArea={document.Body.OffsetRectangle.Size}, " +
                             $"ClientArea={document.Body.ClientRectangle}");
    }

    private bool IsDefaultDpi()
    {
      // A scale of 1.04 counts as default; 1.25 does not.
      return Math.Abs(GetScale() - 1d) < 0.05;
    }

    private void ProcessDocument(HtmlDocument document)
    {
      document.Url.IsNotNull("Url should be");

      // Any state other than Connected, including values not named here, is reported through
      // RaiseError together with that state.
      WebConnection documentConnectionState = document.GetDocumentConnectionState();
      switch (documentConnectionState)
      {
        case WebConnection.Connected:
          OnNavigationCompleted(document);
          return;
        default:
          Trace.TraceError($"Navigated to error template: {document.Url}");
          RaiseError(document.Url, documentConnectionState);
          return;
      }
    }

    private void DisableMouseZooming(HtmlDocument document)
    {
      // Walks three levels of child windows by class name, starting from this control's handle.
      IntPtr shell = User32Dll.FindWindowEx(Handle, IntPtr.Zero, "Shell Embedding", string.Empty);
      var docObj = User32Dll.FindWindowEx(shell, IntPtr.Zero, "Shell DocObject View", string.Empty);
      var renderWidget = User32Dll.FindWindowEx(docObj, IntPtr.Zero, "Internet Explorer_Server", string.Empty);
      // Only docObj is checked, so a zero renderWidget can still be assigned here; each successful
      // call releases and replaces the previous subclass instance.
      if (docObj != IntPtr.Zero)
      {
        _ieServer?.ReleaseHandle();
        _ieServer = new IeServer(renderWidget);
      }
    }

    private void SubscribeEvents()
    {
      _webBrowserEvents.NavigationError += OnNavigationError;
      // Attaches _webBrowserEvents to the ActiveX instance for IDWebBrowserEvents2; the cookie is
      // kept so UnsubscribeEvents can disconnect it.
      _connectionPoint = new AxHost.ConnectionPointCookie(ActiveXInstance, _webBrowserEvents,
          typeof(IDWebBrowserEvents2));
    }

    private void UnsubscribeEvents()
    {
      // Makes a call with nothing connected a no-op, so repeated or early calls do nothing.
      if (_connectionPoint == null)
        return;

      _connectionPoint.Disconnect();
      _connectionPoint = null;
      _webBrowserEvents.NavigationError -= OnNavigationError;
    }
  }
#nullable restore
}
#pragma warning restore 1591
