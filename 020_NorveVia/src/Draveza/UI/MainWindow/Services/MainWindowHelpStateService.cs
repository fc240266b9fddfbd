/*
 * Tracks whether help is shown for the main window. The flag starts as true, and StateChanged
 * fires only when the flag actually flips. Disabling help also sets the given view's help topic to
 * "Unknown".
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.MainWindow.Services
{
  public sealed class MainWindowHelpStateService
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

    private bool _isHelpVisible;
        /// <summary>
        /// Starts with an empty handler so the setter can invoke StateChanged without a null check.
        /// </summary>
        public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();

    public MainWindowHelpStateService() => ResetToDefault();

    public bool IsHelpVisible
    {
      get => _isHelpVisible;
      private set
      {
        if (_isHelpVisible == value)
          return;
        _isHelpVisible = value;
        StateChanged(this, EventArgs.Empty);
      }
    }

    public void DisableHelpOnView(FrameworkElement view)
    {
      // A null view is ignored entirely: the flag stays unchanged and no event fires.
      if (view == null)
        return;
      HelpProvider.SetTopic((DependencyObject) view, "Unknown");
      IsHelpVisible = false;
      Trace.TraceInformation("MainWindow help disabled");
    }

    public void ResetToDefault()
    {
      IsHelpVisible = true;
      Trace.TraceInformation("MainWindow help state was reset to default");
    }
  }
}
