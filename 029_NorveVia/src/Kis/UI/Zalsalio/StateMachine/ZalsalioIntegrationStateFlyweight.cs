/*
 * Base for the shared per-status states. It exposes the status and turns the optional
 * user-interaction status into the next state by asking the factory singleton, so a state never
 * holds a reference to its successor.
 */
namespace NorveVia.Kis.UI.Zalsalio.StateMachine;

using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Prism.StateMachine;

/// <summary>
/// Base for shared per-status states whose next step after user action comes from
/// ZalsalioIntegrationStateFactory.
/// </summary>
internal abstract class ZalsalioIntegrationStateFlyweight : ZalsalioState
{
    protected ZalsalioIntegrationStateFlyweight(ZalsalioIntegrationStatus state,
                                           ZalsalioInstallationError? defaultError,
                                           ZalsalioIntegrationStatus? onUserInteraction)
            : base(state, defaultError, onUserInteraction)
    {
    }

    public ZalsalioIntegrationStatus Status() => State;

    /// <summary>
    /// With no target status this gives None, as for Installed; otherwise it gives the factory's
    /// shared state, or the factory's fallback for an unmapped status.
    /// </summary>
    public override Option<State> OnUserInteraction() => ZalsalioState(OnUserInteractionStatus);

    private Option<State> ZalsalioState(ZalsalioIntegrationStatus? status) => status.HasValue
            ? Option.Some(ZalsalioIntegrationStateFactory.Instance.GetState(status.Value) as State)
            : Option.None<State>();
}
