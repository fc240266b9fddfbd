/*
 * Predicates over connection status values, plus pair checks that compare a previous and a current
 * status. The pair checks report true only at the step into a state, not while the state persists.
 */
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;
namespace NorveVia.Kis.UI.Ucp.Services;

public static class UcpConnectionStatusMethods
{
    public static bool IsUnregistered(this UcpConnectionStatus ucpConnectionStatus)
    {
        return ucpConnectionStatus == UcpConnectionStatus.Unregistered;
    }

    public static bool IsRegistered(this UcpConnectionStatus ucpConnectionStatus)
    {
        // Matches underlying values 2 through 4 with one comparison. Example: value 1 becomes -1,
        // which the uint cast wraps to 4294967295, above 2, so false. Value 5 gives 3, also false.
        if ((uint)(ucpConnectionStatus - 2) <= 2u)
        {
            return true;
        }

        return false;
    }

    public static bool IsConnected(this UcpConnectionStatus ucpConnectionStatus)
    {
        return ucpConnectionStatus == UcpConnectionStatus.Connected;
    }

    public static bool IsInProcess(this UcpConnectionStatus ucpConnectionStatus)
    {
        if (ucpConnectionStatus == UcpConnectionStatus.Registering || ucpConnectionStatus == UcpConnectionStatus.Unregistering)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Example: prev and current both registered gives false, because the status did not change
    /// into the registered range.
    /// </summary>
    public static bool HasRegistered(UcpConnectionStatus prevUcpConnectionStatus, UcpConnectionStatus ucpConnectionStatus)
    {
        if (ucpConnectionStatus.IsRegistered())
        {
            return !prevUcpConnectionStatus.IsRegistered();
        }

        return false;
    }

    public static bool HasConnected(UcpConnectionStatus prevUcpConnectionStatus, UcpConnectionStatus ucpConnectionStatus)
    {
        if (ucpConnectionStatus.IsConnected())
        {
            return !prevUcpConnectionStatus.IsConnected();
        }

        return false;
    }

    /// <summary>
    /// True on any move into Unregistered from a different status, whatever that status was.
    /// </summary>
    public static bool HasRegistrationFailed(UcpConnectionStatus prevUcpConnectionStatus, UcpConnectionStatus ucpConnectionStatus)
    {
        if (ucpConnectionStatus.IsUnregistered())
        {
            return !prevUcpConnectionStatus.IsUnregistered();
        }

        return false;
    }
}
