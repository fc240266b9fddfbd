/*
 * A dialog popup that stays open until the AlertContext bound to it reports a result. Setting
 * AlertContext moves the RequestResultSetEvent subscription from the old context to the new one.
 * When that event fires, the window raises its close flag and closes itself. OnClosing cancels
 * every close that happens before that.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Model;
using NorveVia.UI.Platform.Services.Alerts.Model.StandardButtons;
using Action = System.Action;

namespace NorveVia.Kis.UI.Backup.View.Restore.Alerts
{
    /// <summary>
    /// Логика взаимодействия для RestoreConflictAlert.xaml
    /// </summary>
    public sealed partial class RestoreConflictAlert : PopupWindow
    {
        /// <summary>
        /// False until a result is signalled; after that, OnClosing lets every close through.
        /// </summary>
        private bool _canClose;
        private AlertContext _alertContext;

        public RestoreConflictAlert(PopupWindowPlacementService popupWindowPlacementService) :
            base(popupWindowPlacementService, PopupWindowKind.Dialog)
        {
            InitializeComponent();
        }

        public AlertContext AlertContext
        {
            get => _alertContext;
            // Assigning the same context again unsubscribes and then resubscribes it, so the
            // handler never runs twice. Assigning null leaves no context that can close the
            // window.
            set
            {
                // Отписываемся от подписки на событие из предыдущего контекста и подписываемся на событие из нового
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

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!_canClose)
                e.Cancel = true;
        }

        private void OnRequestResultSet(object sender, EventArgs eventArgs)
        {
            // The flag must be set before Close, because Close raises OnClosing, which would
            // otherwise cancel it.
            _canClose = true;
            Close();
        }
    }
}
