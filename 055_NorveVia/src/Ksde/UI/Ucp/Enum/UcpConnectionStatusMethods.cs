/*
 * Classifies UCP ConnectionStatus values and detects transitions between two statuses.
 * IsRegistered and IsUnregistered are extension methods; the others are plain static methods that
 * take the status as an argument.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public static class UcpConnectionStatusMethods
    {
        /// <summary>
        /// Connected and Disconnected count as registered as well as Registered itself; all other
        /// statuses, including Registering, do not.
        /// </summary>
        public static bool IsRegistered(this ConnectionStatus connectionStatus)
        {
            return connectionStatus switch
            {
                ConnectionStatus.Registered or 
                ConnectionStatus.Disconnected or 
                ConnectionStatus.Connected =>
                    true,
                _ => false,
            };
        }

        /// <summary>
        /// Only Connected returns true.
        /// </summary>
        public static bool IsConnected(ConnectionStatus connectionStatus)
        {
            return connectionStatus switch
            {
                ConnectionStatus.Connected => true,
                _ => false,
            };
        }

        /// <summary>
        /// True only on the step into a registered status. For example, going from Registering to
        /// Connected gives true, but going from Disconnected to Connected gives false, because
        /// Disconnected already counts as registered.
        /// </summary>
        public static bool HasRegistered(ConnectionStatus prevConnectionStatus, ConnectionStatus connectionStatus)
        {
            return IsRegistered(connectionStatus) && !IsRegistered(prevConnectionStatus);
        }

        /// <summary>
        /// True only when the status becomes Connected from any other status. Going from Connected
        /// to Connected gives false.
        /// </summary>
        public static bool HasConnected(ConnectionStatus prevConnectionStatus, ConnectionStatus connectionStatus)
        {
            return IsConnected(connectionStatus) && !IsConnected(prevConnectionStatus);
        }

        public static bool IsUnregistered(this ConnectionStatus connectionStatus)
        {
            return connectionStatus switch
            {
                ConnectionStatus.Unregistered => true,
                _ => false,
            };
        }

        /// <summary>
        /// Treats entering Unregistered from any other status as a failed registration. Staying
        /// Unregistered gives false.
        /// </summary>
        public static bool HasRegistrationFailed(ConnectionStatus prevConnectionStatus, ConnectionStatus connectionStatus)
        {
            return IsUnregistered(connectionStatus) && !IsUnregistered(prevConnectionStatus);
        }

        /// <summary>
        /// Covers only the two transient statuses, Connecting and Registering.
        /// </summary>
        public static bool IsInProcess(ConnectionStatus connectionStatus)
        {
            return connectionStatus switch
            {
                ConnectionStatus.Connecting or
                ConnectionStatus.Registering =>
                    true,
                _ => false,
            };
        }
    }
}
