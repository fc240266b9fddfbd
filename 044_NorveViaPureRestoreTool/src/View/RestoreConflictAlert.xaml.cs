/*
 * Popup alert window that stays open until its AlertContext reports a result. The AlertContext
 * setter moves the result-event subscription to the new context. The event handler sets a flag and
 * closes the window, and OnClosing cancels any close attempted before that flag is set.
 */
using System;
using System.ComponentModel;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Alert window for restore progress view
/// </summary>
public partial class RestoreConflictAlert
{
    private bool _canClose;
    private AlertContext _alertContext;

    /// <summary>
    /// Initializes an instance of <see cref="RestoreConflictAlert"/> class.
    /// </summary>
    public RestoreConflictAlert(PopupWindowPlacementService popupWindowPlacementService)
        : base(popupWindowPlacementService, PopupWindowKind.Alert)
    {
        InitializeComponent();
    }

    /// <inheritdoc cref="AlertPopupWindow.AlertContext"/>
    public AlertContext AlertContext
    {
        get => _alertContext;
        set
        {
            // Unsubscribing from the old context keeps a replaced context from closing this window
            // later.
            if (_alertContext != null)
            {
                _alertContext.RequestResultSetEvent -= OnRequestResultSet;
            }

            _alertContext = value;

            if (_alertContext != null)
            {
                _alertContext.RequestResultSetEvent += OnRequestResultSet;
            }
        }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        // Any close attempt is cancelled until OnRequestResultSet has set the flag.
        if (!_canClose)
            e.Cancel = true;
    }

    private void OnRequestResultSet(object sender, EventArgs eventArgs)
    {
        _canClose = true;
        Close();
    }
}
