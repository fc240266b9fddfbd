/*
 * Holds a static, process-wide zoom event. The raise method traces the scale factor, wraps it in a
 * context object and invokes the subscribers synchronously on the calling thread.
 */
namespace NorveVia.UI.Core.Services
{
  using NorveVia.UI.Core.Log;
  using NorveVia.UI.Framework.Log;
  using System;

  public static class BrowserContentZoomerEvents
  {
    /// <summary>
    /// Starts with a no-op handler that outside code cannot remove, so the delegate stays non-null.
    /// </summary>
    public static event Action< BrowserContentZoomerEventContext > BrowserContentZoomed = (a) => { };

    public static void RaiseBrowserContentZoomed( Double scaleFactor ) {
      Trace.TraceInformation( $"Raise {nameof(BrowserContentZoomed)}" +
                              $" event when browser content zoomed to {scaleFactor }"
      );
      var args = new BrowserContentZoomerEventContext( scaleFactor );
      BrowserContentZoomed?.Invoke( args );
    }

    private static ComponentTracer Trace => _trace;

    private static readonly ComponentTracer _trace = ComponentTracer.Get( CoreTraceComponents.WebBrowser );
  }
}
