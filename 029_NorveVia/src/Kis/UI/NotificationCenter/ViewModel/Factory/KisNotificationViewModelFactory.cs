/*
 * Builds the command list and dependency overrides that license notification view models are made
 * from, for derived factories that add their own creation logic. Each action id a notification
 * allows is resolved to an action through a lazily created NotificationActionProvider and wrapped
 * into a NotificationCommand. Null commands are dropped. In the asserting variant, the first null
 * one is also reported through OnGetCommandFailed. The nested NotificationBuilder feeds the
 * notification id, its severity and a delegate that produces that command list into a
 * container-backed builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Contracts.Licensing;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Binders;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.Update.Data;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    public abstract class KisNotificationViewModelFactory : NotificationViewModelFactory
    {
        /// <summary>
        /// Lazy, so the provider is created on the first GetCommandAction call and then shared by
        /// every later one.
        /// </summary>
        protected readonly Lazy<NotificationActionProvider> _notificationActionProvider;

        public KisNotificationViewModelFactory(Lazy<NotificationActionProvider> notificationActionProvider)
        {
            Guard.ArgumentIsNotNull(notificationActionProvider, nameof(notificationActionProvider));
            _notificationActionProvider = notificationActionProvider;
        }

        /// <summary>
        /// Same command list as the asserting variant, but an action that yields no command is
        /// dropped without calling OnGetCommandFailed.
        /// </summary>
        protected List<NotificationCommand> CreateCommandsWithoutAssertOnNull(Notification notification)
        {
            return GetRelatedCommands(notification, false);
        }

        protected List<NotificationCommand> CreateCommandsWithAssertOnNull(Notification notification)
        {
            return GetRelatedCommands(notification, true);
        }

        /// <summary>
        /// The flag is set by the provider and passed on so the created command knows whether its
        /// action opens a web browser.
        /// </summary>
        protected Action GetCommandAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            return _notificationActionProvider.Value.GetCommand(actionId, notification, out isWebBrowserAction);
        }

        /// <summary>
        /// The Select below is deferred, so Any, First and the final projection each enumerate it
        /// again, and the provider and command factory are called again for every action on each
        /// pass.
        /// </summary>
        private List<NotificationCommand> GetRelatedCommands(Notification notification, bool assertOnNull)
        {
            var commandFactory = new NotificationCommandFactory(notification);
            var actions = notification.AllowedActions
                .Select(actionId =>
                {
                    bool isWebBrowserAction;
                    var command = commandFactory.CreateCommand(
                        actionId,
                        GetCommandAction(actionId, notification, out isWebBrowserAction),
                        isWebBrowserAction,
                        NotificationSource
                    );
                    return (actionId, command);
                });

            // Only the first action whose command is null is reported; the others are still
            // filtered out below.
            if (assertOnNull && actions.Any(action => action.Item2 == null))
                OnGetCommandFailed(actions.First(action => action.Item2 == null).actionId, notification);

            // Keeps the order of AllowedActions for the commands that were created; an empty
            // AllowedActions gives an empty list.
            return actions.Select(action => action.Item2).WhereNotNull().ToList();
        }

        protected class NotificationBuilder<TNotificationMessage> : DependencyOverridesBuilder<TNotificationMessage>
            where TNotificationMessage : NotificationViewModel
        {
            public NotificationBuilder(IUnityContainer container, Notification notification, KisNotificationViewModelFactory notificationViewModelFactory) : base(container)
            {
                Guard.ArgumentIsNotNull(notification, nameof(notification));
                Guard.ArgumentIsNotNull(notificationViewModelFactory, nameof(notificationViewModelFactory));
                SetDependency(notification.NotificationId);
                SetDependency(notification.Severity);
                // A delegate rather than a list, so the commands are built only when the delegate
                // is invoked and with the asserting variant.
                SetDependency<IList<NotificationCommand>>(() => notificationViewModelFactory.CreateCommandsWithAssertOnNull(notification));
            }
        }
    }
}
