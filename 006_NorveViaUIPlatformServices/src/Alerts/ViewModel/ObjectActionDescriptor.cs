/*
 * Models one selectable action row of an object alert. The constructor reads the request to work
 * out whether the action is in the allowed mask and whether it is the default. The Allow row
 * starts disabled while apply-to-all is set. Its command records the chosen action in the
 * request's ResultAction, and the owning alert view model is exposed through ViewModel.
 */
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using static NorveVia.UI.Platform.Services.Alerts.Services.AskObjectActionExtensions;
using Recognizer = NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.UI.Platform.Services.Alerts.ViewModel {
    public sealed class ObjectActionDescriptor : BaseViewModel, IStatisticsViewModelProvider {
        private bool _isDisabled;
        public ObjectActionDescriptor( IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext, Recognizer.ActionId action, Recognizer.ActionId defaultAction, BaseViewModel alertViewModel ) {
            Guard.ArgumentIsNotNull( parameterizedAlertContext );
            Guard.ArgumentIsNotNull( alertViewModel );

            Action = action;
            // Exactly one row is default when the default action appears among the rows.
            IsDefault = action == defaultAction;

            ViewModel = alertViewModel;

            AskObjectAction askObjectAction = parameterizedAlertContext.RequestParameter;
            IsAllowed = askObjectAction.ActionsMask.HasFlag( action );

            // Only the Allow row reads the apply-to-all flag; every other row starts enabled.
            if (Recognizer.ActionId.Allow == action) {
                _isDisabled = askObjectAction.ApplyToAll.HasFlag( Recognizer.ApplyToAll.ApplyToAll );
            }

            SelectActionCommand = new AlertActionCommand(
                parameterizedAlertContext,
                () => {
                    // ResultAction is written only when the command runs. The action id is also
                    // passed to the command, which BaseAlertViewModel appends to the statistics
                    // technical id.
                    askObjectAction.ResultAction = (uint)action;
                    AlertTracer.TraceProcessingInformation( askObjectAction, "Set ResultAction = {0}", askObjectAction.ResultAction );
                },
                action );
        }

        public Recognizer.ActionId Action {
            get; private set;
        }

        public bool IsAllowed {
            get; private set;
        }

        public bool IsDefault {
            get; private set;
        }

        public bool IsDisabled {
            get {
                return _isDisabled;
            }

            set {
                // An unchanged value returns early, so no change notification is raised.
                if (_isDisabled == value)
                    return;

                _isDisabled = value;
                RaisePropertyChanged( nameof ( IsDisabled ) );
            }
        }

        public System.Windows.Input.ICommand SelectActionCommand {
            get; private set;
        }

        public object ViewModel { get; }
    }
}
