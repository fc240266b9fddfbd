using System.Windows;

namespace NorveVia.UI.Core.Browser
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Framework.Guards;
    using Framework.Log;
    using Framework.Log.InterpolatedStringHandlers;
    using Framework.Threading;
    using Framework.Threading.Executing;
    using global::NorveVia.UI.Core.Services;
    using Eka;
    using Log;
    using ComInterfaces;

    /// <summary>
    /// <see cref="BrowserContentZoomer"/> zooms browser content 
    /// </summary>
    public sealed class BrowserContentZoomer
    {
        #region Private fields

        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private readonly SafeWebBrowser _browser;

        /// <summary>
        /// A percent value, 100 at a monitor scale of 1. It is updated by SetDefaultScale.
        /// </summary>
        private double _defaultFactor = 100.0;

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// Use in creator to inject web browser for functionality
        /// </summary>
        /// <param name="browser">instance of browser</param>
        public BrowserContentZoomer(SafeWebBrowser browser)
        {
            Guard.ArgumentIsNotNull(browser, null, nameof(browser));
            _browser = browser;
        }

        #endregion Constructors

        #region Implementation of ZoomContent

        /// <summary>
        /// Zooms to element size.  
        /// </summary>
        /// <param name="body">Html element. Could be body or document.</param>
        /// <param name="scale">The scale factor.</param>
        /// <param name="resizeMode">Specifies how a window resizes to fit its content</param>
        public void ZoomContent(HtmlElement body, double scale, SizeToContent resizeMode)
        {
            if (body == null) return;
            Trace.TraceInformation($"Zoom html by {scale}. {nameof(resizeMode)} = {resizeMode}, scrollArea: {body.ScrollRectangle.Size}");
            // Auto-sized windows are resized after zooming. When both dimensions are auto-sized,
            // scrollbars are hidden.
            switch (resizeMode)
            {
                case SizeToContent.Width:
                case SizeToContent.Height:
                    ZoomContent(body, scale, "auto", true);
                    break;
                case SizeToContent.WidthAndHeight:
                    ZoomContent(body, scale, "hidden", true);
                    break;
                default:
                    ZoomContent(body, scale, "auto", false);
                    break;
            }
        }

        /// <summary>
        /// Zoom content of specified html element with specified scale factor.
        /// </summary>
        /// <param name="html">HTML-document.</param>
        /// <param name="scaleFactor">Scale factor, 1.5 scale factor means 150% from original size of web-page</param>
        /// <param name="resizeWindow">Window should resized after zooming. Window will be resized only then browser size
        /// in zoomed mode more than unzoomed mode</param>
        public void ZoomContent(HtmlElement html, double scaleFactor, string overflow, bool resizeWindow)
        {
            if (html == null) return;
            Executers.InUiAsync(() =>
            {
                Trace.TraceInformation($"Document zoomed by {scaleFactor}");
                // Monitor scale and requested scale multiply. For example, a default of 150 and a
                // scale of 1.25 give (int)187.5 = 187 percent.
                int zoomFactor = (int)(_defaultFactor * scaleFactor);

                // When COM zoom succeeds, the zoomed event has already been raised inside
                // ZoomByCom with the integer percent, so the CSS path is skipped.
                if (ZoomByCom(zoomFactor))
                    return;

                Trace.TraceInformation("Document could not be zoomed by COM");

                if (resizeWindow)
                    ZoomWithResize(html, scaleFactor, overflow);
                else
                    ZoomDefault(html, scaleFactor, overflow);

                // On the CSS path the event carries the raw scale factor, not the percent that the
                // COM path reports.
                BrowserContentZoomerEvents.RaiseBrowserContentZoomed(scaleFactor);
                Trace.TraceInformation($"Body.Style={html.Style}");
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Set the default browser scale for funture calculations
        /// </summary>
        /// <param name="scale">required default scale</param>
        public void SetDefaultScale(double scale)
        {
            Trace.TraceInformation($"Default monitor scale: {scale}");
            // For example, a scale of 1.5 gives 150, which multiplies every later zoom request.
            _defaultFactor = 100.0 * scale;
        }

        #endregion Implementation of ZoomContent

        #region Private Methods
        /// <summary>
        /// Don't use ui container, it may be opened in browser, in this case the browser will visibly zoom and shrink. 
        /// </summary>
        /// <param name="html">document element</param>
        /// <param name="scaleFactor">scale factor value, current scale/100%</param>
        /// <param name="overflow">scroll visibility of html page, by default is "auto" for require cases "hidden"</param>
        private void ZoomWithResize(HtmlElement html, double scaleFactor, string overflow)
        {
            // The size shrinks in inverse proportion to the zoom so the zoomed content fills the
            // same area. For example, a scale of 2 gives 50% width and height, and 25% on browser
            // versions up to 8.
            double size = 100.0 / scaleFactor;
            if (_browser.Version.Major <= 8)
                size /= scaleFactor; // Specific to IE, conflicts with version 9 and 10.

            int zoomFactor = (int)(scaleFactor * 100);
            html.Style = $"width: {(int)size}%; height: {(int)size}%; zoom: {zoomFactor}%; overflow: {overflow}; position: relative; padding: 0; border: 0; margin: 0;";
        }

        /// <summary>
        /// Use this method for zooming when window has resized (fix for KSC 64 UI)
        /// </summary>
        /// <param name="html">web page</param>
        /// <param name="zoom">scale factor</param>
        /// <param name="overflow">scroll visibility</param>
        private void ZoomDefault(HtmlElement html, double zoom, string overflow)
        {
            // The zoom is reduced by five percentage points. For example, 1.5 becomes 145%. The
            // CSS path here ignores the default monitor factor.
            zoom -= 0.05;
            int zoomFactor = (int)(zoom * 100);
            html.Style = $"zoom: {zoomFactor}%; padding: 0; border: 0; margin: 0; overflow: {overflow}; position: relative;";
        }

        #endregion Private Methods

        #region Common Methods
        /// <summary>
        /// Zoom content through unmanaged ole command
        /// </summary>
        /// <param name="scaleFactor">value of scale (40-1000)</param>
        /// <returns>true if scaling works property othewhere false</returns>
        private bool ZoomByCom(int scaleFactor)
        {
            // Returns false instead of throwing, so the caller can fall back to CSS zoom.
            if (_browser.ComWebBrowser == null)
                return false;

            try
            {
                object zoom = scaleFactor;

                Trace.TraceInformation($"COM-Zoom by {scaleFactor}");

                _browser.ComWebBrowser.ExecCommand(OleCmdId.OpticalZoom,
                                                    OleCmdExecOptions.DontPromtUser,
                                                    zoom);

                Trace.TraceInformation($"COM Zoom by {scaleFactor} complete");

                BrowserContentZoomerEvents.RaiseBrowserContentZoomed(scaleFactor);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the COM command are handled here and turned into false, so a
                // failed command falls back to CSS zoom instead of propagating.
                CommonExceptionPolicy.ProcessExceptionInView(ex);
                return false;
            }
        }
        #endregion
    }
}
