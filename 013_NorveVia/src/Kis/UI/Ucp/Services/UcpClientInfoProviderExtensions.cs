/*
 * Extension helpers that turn IUcpClientInfoProvider's success-flag queries into plain yes/no
 * answers, treating a failed query as false.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
namespace NorveVia.Kis.UI.Ucp.Services;

public static class UcpClientInfoProviderExtensions
{
    public static bool IsConnected(this IUcpClientInfoProvider ucpClientInfoProvider)
    {
        ConnectionStatus connectionStatus = ConnectionStatus.Unregistered;
        if (ucpClientInfoProvider.GetConnectionStatus(ref connectionStatus))
        {
            return connectionStatus == ConnectionStatus.Connected;
        }

        return false;
    }

    public static bool RegistrationIsUnconfirmed(this IUcpClientInfoProvider ucpClientInfoProvider)
    {
        // This check and RegistrationIsConfirmed both return false when the query fails or the
        // state is Unknown, so both can be false at the same time.
        return HasConfirmationState(ucpClientInfoProvider, RegistrationConfirmationState.Unconfirmed);
    }

    public static bool RegistrationIsConfirmed(this IUcpClientInfoProvider ucpClientInfoProvider)
    {
        return HasConfirmationState(ucpClientInfoProvider, RegistrationConfirmationState.Confirmed);
    }

    /// <summary>
    /// Private, so it is only called directly from the two wrappers above.
    /// </summary>
    private static bool HasConfirmationState(this IUcpClientInfoProvider ucpClientInfoProvider, RegistrationConfirmationState stateToCheck)
    {
        RegistrationConfirmationState state = RegistrationConfirmationState.Unknown;
        if (ucpClientInfoProvider.GetConfirmationState(ref state))
        {
            return state == stateToCheck;
        }

        return false;
    }
}
