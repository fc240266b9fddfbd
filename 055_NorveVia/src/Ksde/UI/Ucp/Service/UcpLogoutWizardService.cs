using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Ucp.Enum;

namespace NorveVia.Ksde.UI.Ucp.Service;

/// <summary>
/// The UCP logout wizard service.
/// </summary>
public sealed class UcpLogoutWizardService
{
    /// <summary>
    /// The trace component.
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Ucp);

    /// <summary>
    /// The instance of Ucp Client interface.
    /// </summary>
    private readonly IUcpClient _ucpClient;

    /// <summary>
    /// Ucp event subscription object.
    /// </summary>
    private readonly UcpConnectionStatusEventSubscription _ucpStatusSubscription;

    /// <summary>
    /// The field contains the UCP logout wizard state.
    /// </summary>
    private NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState _ucpLogoutWizardState;

    /// <summary>
    /// The handler raised when the logout state of the UCP profile is changed.
    /// </summary>
    public event DataEventHandler<NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState> UcpLogoutStateChangedEvent = (sender, eventArgs) => { };

    /// <summary>
    /// Initializes a new instance of the <see cref="UcpLogoutWizardService" /> class.
    /// </summary>
    public UcpLogoutWizardService(IUcpClient ucpClient, UcpConnectionStatusEventSubscription ucpStatusSubscription)
    {
        Guard.ArgumentIsNotNull(ucpClient);
        Guard.ArgumentIsNotNull(ucpStatusSubscription);
        _ucpClient = ucpClient;
        _ucpStatusSubscription = ucpStatusSubscription;
        // The initial state is set from a direct status query before subscribing, so it is
        // assigned to the field without raising the change event.
        InitializeUcpLogoutState();
        SubscribeToEvents();
    }

    /// <summary>
    /// Gets the state of account unregistration process.
    /// </summary>
    public NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState UcpLogoutWizardState
    {
        get
        {
            return _ucpLogoutWizardState;
        }
        // Assigning the same state again is ignored, so subscribers only hear about real
        // transitions and the trace is not repeated.
        private set
        {
            if (_ucpLogoutWizardState == value)
            {
                return;
            }

            _ucpLogoutWizardState = value;
            Trace.TraceInformation($"UcpLogoutWizardState {_ucpLogoutWizardState}");
            UcpLogoutStateChangedEvent(this, new DataEventArgs<NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState>(_ucpLogoutWizardState));
        }
    }

    /// <summary>
    /// Logs out the current UCP account.
    /// </summary>
    /// <returns><see cref="bool" /> if the operation was successful.</returns>
    public bool Logout()
    {
        Trace.TraceInformation("Logout");
        // The state moves to Progress before Unregister is called, so the UI shows progress even
        // if the status event arrives late; a false return does not reset it.
        UcpLogoutWizardState = NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.Progress;
        return _ucpClient.Unregister();
    }

    /// <summary>
    /// Initializes the UCP logout state.
    /// </summary>
    private void InitializeUcpLogoutState()
    {
        var status = default(ConnectionStatus);
        _ucpClient.GetConnectionStatus(ref status);
        _ucpLogoutWizardState = ToUcpLogoutWizardState(status);
        Trace.TraceInformation($"UcpLogoutState {_ucpLogoutWizardState}");
    }

    private void SubscribeToEvents()
    {
        _ucpStatusSubscription.OnConnectionStatusChangedEvent += OnConnectionStatusChanged;
    }

    private void OnConnectionStatusChanged(ConnectionStatus connectionStatus)
    {
        // Status events may arrive on a non-UI thread; the state change and its event are
        // marshalled to the UI thread so handlers can touch bound view state.
        Executers.InUiAsync(() =>
        {
            UcpLogoutWizardState = ToUcpLogoutWizardState(connectionStatus);
        });
    }

    private static NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState ToUcpLogoutWizardState(ConnectionStatus connectionStatus)
    {
        // Only Unregistering maps to Progress and Unregistered, the logged-out status, maps to
        // Succeeded; every other known status, Error too, maps to None. An unlisted status throws
        // UnexpectedValueException.
        return connectionStatus switch
        {
            ConnectionStatus.Unregistered => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.Succeeded,
            ConnectionStatus.ConnectionStatus_Idle => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            ConnectionStatus.Connecting => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            ConnectionStatus.Connected => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            ConnectionStatus.Registering => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            ConnectionStatus.Registered => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            ConnectionStatus.Unregistering => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.Progress,
            ConnectionStatus.ConnectionStatus_Error => NorveVia.Ksde.UI.Ucp.Enum.UcpLogoutWizardState.None,
            _ => throw new UnexpectedValueException(connectionStatus)
        };
    }
}
