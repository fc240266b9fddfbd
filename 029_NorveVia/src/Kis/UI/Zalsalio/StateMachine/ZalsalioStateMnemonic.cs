/*
 * Defines the state hierarchy used by the integration state machine. State only answers which
 * state follows a user interaction. ZalsalioState adds a status, an error and an optional
 * follow-up status. ProcessStarterState launches the product instead of standing for a status.
 */
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Zalsalio.StateMachine;

internal abstract class ZalsalioState : State
{
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get("ZalsalioInstallation");

    protected readonly ZalsalioIntegrationStatus State;
    public ZalsalioInstallationError Error { get; }
    protected readonly ZalsalioIntegrationStatus? OnUserInteractionStatus;

    protected ZalsalioState(ZalsalioIntegrationStatus state, ZalsalioInstallationError? defaultError, ZalsalioIntegrationStatus? onUserInteraction)
    {
        this.State = state;
        this.OnUserInteractionStatus = onUserInteraction;
        // A missing default error is stored as NoError.
        this.Error = defaultError ?? ZalsalioInstallationError.NoError;
    }

    /// <summary>
    /// The default step only logs. The state machine calls it for each non-duplicate state it
    /// handles.
    /// </summary>
    public virtual void AutomaticActionStep(
        ZalsalioIntegrationStatusStateMachine stateMachine,
        IZalsalioIntegrationService integrationService)
    {
        Tracer.TraceDebug($"This step doesn`t have built-in automatic action");
    }

    public override string ToString()
        => $"[{nameof(ZalsalioIntegrationStatus)}: {State}, {nameof(ZalsalioInstallationError)}: {Error}, {nameof(OnUserInteractionStatus)}: {OnUserInteractionStatus}]";
}

internal sealed class ProcessStarterState : State
{
    public void StartZalsalio(IProcessStarter processStarter)
    {
        WindowsShell.StartZalsalio(processStarter, ZalsalioNavigationArgument.Run);
    }

    /// <summary>
    /// None means no state follows. The machine uses this state only to launch the product while
    /// Installed.
    /// </summary>
    public override Option<State> OnUserInteraction()
    {
        return Option.None<State>();
    }
}

internal abstract class State
{
    public abstract Option<State> OnUserInteraction();
}
