/*
 * Supplies the reboot action for notifications, pairing the system lifecycle operations with the
 * native actions executor.
 */
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using System;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class SystemLifecycleOperationsCommandsProvider : ICommandsProvider
    {
        private readonly SystemLifecycleOperations _systemLifecycleOperations;
        private readonly IActionsExecuter _executor;

        public SystemLifecycleOperationsCommandsProvider(
            SystemLifecycleOperations systemLifecycleOperations,
            IActionsExecuter executor)
        {
            Guard.ArgumentIsNotNull(systemLifecycleOperations);
            Guard.ArgumentIsNotNull(executor);

            _systemLifecycleOperations = systemLifecycleOperations;
            _executor = executor;
        }

        public Action GetAction(
            ActionId actionId,
            Notification notification,
            out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.Reboot:
                    // The executor's Reboot is passed as a callback instead of being called here,
                    // so whether and when the reboot happens is decided by RebootOperationSystem.
                    // Nothing runs until the returned action is invoked.
                    return () => this._systemLifecycleOperations.RebootOperationSystem(() => this._executor.Reboot());
                default:
                    // Any other id yields null, and isWebBrowserAction stays false.
                    return null;
            }
        }
    }
}
