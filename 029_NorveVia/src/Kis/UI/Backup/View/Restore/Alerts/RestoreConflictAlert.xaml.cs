/*
 * Alert popup that blocks closing until its alert context raises a result-set event, then closes
 * itself. OnClosing cancels any earlier close attempt.
 */
using System;
using System.ComponentModel;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Platform.Services.Alerts;


namespace NorveVia.Kis.UI.Backup.View.Restore.Alerts;

public sealed partial class RestoreConflictAlert : PopupWindow
{
  public RestoreConflictAlert(PopupWindowPlacementService popupWindowPlacementService) : base(
    popupWindowPlacementService,
    PopupWindowKind.Alert
    )
  {
    this.InitializeComponent();
  }

  public AlertContext? AlertContext
  {
    get => _alertContext;
    set
    {
      // Unsubscribing first stops a replaced context from still closing this window.
      if (_alertContext is not null)
      {
        _alertContext.RequestResultSetEvent -= OnRequestResultSet;
      }

      _alertContext = value;

      if (_alertContext is not null)
      {
        _alertContext.RequestResultSetEvent += OnRequestResultSet;
      }
    }
  }

  protected override void OnClosing(CancelEventArgs e)
  {
    if (!_canClose)
    {
      e.Cancel = true;
    }
  }

  private void OnRequestResultSet(
    object sender,
    EventArgs eventArgs
  )
  {
    // Set before Close so the OnClosing check lets this close go through.
    _canClose = true;
    this.Close();
  }

  private bool _canClose;
  private AlertContext? _alertContext;
}
