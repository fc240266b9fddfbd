/*
 * Wraps the out-parameter and boolean-result calls of the UCP client in methods that return the
 * value directly. The id getters start from an empty string, log a warning only for result codes
 * other than success, not-found and not-initialized, and return whatever the call left in the
 * variable, so callers must handle an empty id. The state getters pass a starting enum value by
 * reference, check the returned success flag with Guard.Assert, and return the value. All methods
 * share one tracer bound to the Ucp trace component.
 */
using NorveVia.Ksde.UI.Extensions.Ucp;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Расширения для <see cref="IUcpClient"/>
/// </summary>
public static class UcpClientExtensions
{
    /// <summary>
    /// Shared by every method here, so all their warnings and information messages go to the Ucp
    /// trace component.
    /// </summary>
    static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Ucp);

    /// <summary>
    /// Получает OwnerId
    /// </summary>
    /// <param name="ucpClient">Экземпляр <see cref="IUcpClient"/></param>
    /// <returns>Owner ID</returns>
    public static string TryGetUcpOwnerId(this IUcpClient ucpClient)
    {
        Guard.ArgumentIsNotNull(ucpClient);

        // Starts empty so that, if the call does not assign it, the caller gets an empty string
        // rather than null.
        string ownerId = string.Empty;
        var getOwnerIdResultCode = ucpClient.GetUcpOwnerId(ref ownerId);
        // Not-found and not-initialized are treated as expected outcomes and are not logged, so
        // only other codes produce a warning.
        if (getOwnerIdResultCode != ResultCode.sOk
            && getOwnerIdResultCode != ResultCode.eNotFound
            && getOwnerIdResultCode != ResultCode.eNotInitialized)
        {
            Trace.TraceWarning($"IUcpClientInfoProvider::GetUcpOwnerId api returned {getOwnerIdResultCode}");
        }

        // The id is returned whatever the result code was; on a non-success code it is whatever
        // the call left, empty if untouched.
        return ownerId;
    }

    /// <summary>
    /// Получает User Id
    /// </summary>
    /// <param name="ucpClient">Экземпляр <see cref="IUcpClient"/></param>
    /// <returns>User Id</returns>
    public static string TryGetUserId(this IUcpClient ucpClient)
    {
        Guard.ArgumentIsNotNull(ucpClient);

        // Same pattern as the owner id: empty starting value, warning only for codes outside
        // success, not-found and not-initialized.
        string userId = string.Empty;
        var getUserIdResultCode = ucpClient.GetUserId(ref userId);
        if (getUserIdResultCode != ResultCode.sOk && getUserIdResultCode != ResultCode.eNotFound
                                                        && getUserIdResultCode != ResultCode.eNotInitialized)
        {
            Trace.TraceWarning($"IUcpClientInfoProvider::GetUserId api returned {getUserIdResultCode}");
        }

        return userId;
    }

    /// <summary>
    /// Получает состояние подключения
    /// </summary>
    /// <param name="ucpClient">Экземпляр <see cref="IUcpClient"/></param>
    /// <returns>Состояние подключения</returns>
    public static ConnectionStatus GetConnectionStatus(this IUcpClient ucpClient)
    {
        Guard.ArgumentIsNotNull(ucpClient);

        ConnectionStatus status = ConnectionStatus.Unregistered;
        // The explicit cast requires the instance to also implement IUcpClientInfoProvider;
        // otherwise the cast throws InvalidCastException before the call is made.
        var succeeded = ((IUcpClientInfoProvider)ucpClient).GetConnectionStatus(ref status);
        Guard.Assert(succeeded, "IUcpClient::GetConnectionStatus api failed", nameof(succeeded));

        return status;
    }

    /// <summary>
    /// Получает состояние аккаунта
    /// </summary>
    /// <param name="ucpClient">Экземпляр <see cref="IUcpClientInfoProvider"/></param>
    /// <returns>Состояние аккаунта</returns>
    public static AccountAnonymousState GetAnonymousState(this IUcpClientInfoProvider ucpClient)
    {
        Guard.ArgumentIsNotNull(ucpClient);

        // Starting value passed by reference; it is what the method returns if the call leaves it
        // untouched.
        AccountAnonymousState state = AccountAnonymousState.NotEnableAnonymous;
        var succeeded = ucpClient.GetAnonymousState(ref state);
        Guard.Assert(succeeded, "GetAnonymousState failed", nameof(succeeded));
        // The received state is logged at information level each time this is called.
        Trace.TraceInformation($"Got anonymous state = {state}");
        return state;
    }

    /// <summary>
    /// Получает статус подтверждения аккаунта
    /// </summary>
    /// <param name="ucpClient">Экземпляр <see cref="IUcpClientInfoProvider"/></param>
    /// <returns>Статус подтверждения аккаунта</returns>
    public static RegistrationConfirmationState GetConfirmationState(this IUcpClientInfoProvider ucpClient)
    {
        Guard.ArgumentIsNotNull(ucpClient);

        // Empty is the starting value handed to the call and is returned if the call does not
        // overwrite it.
        RegistrationConfirmationState state = RegistrationConfirmationState.Empty;
        var succeeded = ucpClient.GetConfirmationState(ref state);
        Guard.Assert(succeeded, "GetConfirmationState failed", nameof(succeeded));
        Trace.TraceInformation($"Got confirmation state = {state}");
        return state;
    }
}
