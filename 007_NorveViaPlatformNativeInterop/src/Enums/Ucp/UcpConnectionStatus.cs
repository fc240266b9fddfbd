namespace NorveVia.Platform.NativeInterop.Enums.Ucp;

public enum UcpConnectionStatus
{
    /// <summary>
    /// Implicit numbering: Unregistered = 0 up to Unregistering = 5. The order is part of the
    /// contract, so append new states at the end.
    /// </summary>
    Unregistered,

    /// <summary>UCP is registering in the system listener.</summary>
    Registering,

    /// <summary>UCP is registered in the system listener.</summary>
    Registered,

    /// <summary>UCP is establishing connection with cloud.</summary>
    Connecting,

    /// <summary>UCP is connected to the cloud.</summary>
    Connected,

    /// <summary>UCP is unregistering in the system listener.</summary>
    Unregistering
}
