/*
 * Tracks attached windows and publishes the greatest actual height among those that are visible,
 * raising an event when that value changes. The value is recomputed only when a window is
 * attached, detached or closed, not when a window's visibility or size changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Controls
{
  public sealed class NotificationViewStatistics
  {
    private readonly List<Window> _windowList = new List<Window>();
    private readonly ComponentTracer _trace = ComponentTracer.Get("VpnIntegration");

    public event System.EventHandler VisibleViewMaxHeightChanged = (a, b) => { };

    /// <summary>
    /// The setter raises VisibleViewMaxHeightChanged and logs only when the value really changes.
    /// </summary>
    public uint VisibleViewMaxHeight
    {
      get
      {
        return _visibleViewMaxHeight;
      }
      private set
      {
        if (_visibleViewMaxHeight == value)
          return;

        _visibleViewMaxHeight = value;

        _trace.TraceInformation($"Popup window height {_visibleViewMaxHeight}");

        VisibleViewMaxHeightChanged(this, System.EventArgs.Empty);
      }
    }

    private uint _visibleViewMaxHeight;

    public void AttachView(Window window)
    {
      Guard.ArgumentIsNotNull(window);
      // A loaded window is required so that ActualHeight is meaningful when the statistics are
      // computed.
      Guard.Argument(window.IsLoaded, string.Empty);

      // Attaching the same window twice adds it twice and subscribes twice; one detach removes a
      // single entry.
      _windowList.Add(window);
      window.Closed += OnWindowClosed;
      UpdateStatistics();
    }

    public void DetachView(Window window)
    {
      Guard.ArgumentIsNotNull(window);

      _windowList.Remove(window);
      window.Closed -= OnWindowClosed;
      UpdateStatistics();
    }

    private void OnWindowClosed(object sender, System.EventArgs eventArgs)
    {
      var window = (Window)sender;
      // Closing a window detaches it, so closed windows do not stay in the list.
      DetachView(window);
    }

    private void UpdateStatistics()
    {
      // Heights are truncated by the uint cast (120.7 gives 120). The extra 0 keeps Max from
      // throwing on an empty sequence, so no visible windows yields 0.
      VisibleViewMaxHeight = _windowList
                             .Where(window => window.IsVisible)
                             .Select(window => (uint)window.ActualHeight)
                             .Concat(new[]
                                     {
                                       (uint)0
                                     })
                             .Max();
    }
  }
}
