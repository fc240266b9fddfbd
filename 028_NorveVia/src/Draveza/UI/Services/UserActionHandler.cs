/*
 * Relays each user action to subscribers of OnUserDoDefinedAction, logging it first.
 */
using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
    public sealed class UserActionHandler
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
        /// <summary>
        /// Starts with an empty handler, so NotifyOfUserAction can raise it when there are no
        /// subscribers.
        /// </summary>
        public event Action<UserAction> OnUserDoDefinedAction = a => { };

        public void NotifyOfUserAction(UserAction action)
        {
            Trace.TraceInformation($"UserActionHandler handle {action}");
            OnUserDoDefinedAction(action); 
        }
    }
}
