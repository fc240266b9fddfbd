/*
 * Exposes two shell events as dispatcher message subscriptions. Adding a handler registers it with
 * a filter for either the products-state-changed message or the reboot-required action in the
 * application message class.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services
{
    public class ShellEvents : ProfileProductEvents, IShellEvents
    {
        public ShellEvents(IMessageDispatcher dispatcher) : base(dispatcher)
        {
        }

        public event System.EventHandler<PragueMessageArgs> ProductStateChanged
        {
            add => AddMessageHandler(new MessageFilter(null, PragueMessageIdentifier.PRODUCTS_STATE_CHANGED, null), value);
            // Handlers can't be detached: removing one throws InvalidOperationException, so a
            // subscriber stays registered once added.
            remove => throw new System.InvalidOperationException();
        }

        public event System.EventHandler<PragueMessageArgs> ApplicationRebootRequested
        {
            add => AddMessageHandler(new MessageFilter(PragueMessageClass.PRAGUE_APPLICATION_VOID, PragueMessageIdentifier.APPEV_ACTION_REQUIRED_REBOOT, null), value);
            remove => throw new System.InvalidOperationException();
        }
    }
}
