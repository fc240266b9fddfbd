using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;

/// <summary>
/// Base class for session completed callbacks.
/// </summary>
public abstract class BaseSignSessionCompletedCallback : BaseSessionCompletedCallback
{
  private readonly IUcpRegistrationByTokenService _registrationByTokenService;

  /// <summary>
  /// Initializes a new instance of the <see cref="BaseSignSessionCompletedCallback"/> class.
  /// </summary>
  /// <param name="callback">Session callback.</param>
  /// <param name="credentials">Session credentials.</param>
  /// <param name="registrationByTokenService">Ucp server registration by token service.</param>
  public BaseSignSessionCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials, IUcpRegistrationByTokenService registrationByTokenService)
    : base(callback, credentials)
  {
    _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
  }

  /// <inheritdoc/>
  protected override bool OnSuccessCallback(string accountId, string uisToken)
  {
    // Success is reported only after the account has been registered with the token. A
    // registration failure is reported as a session error.
    var callback = new CancellableUcpRegistrationByTokenCallback(
      OnSuccessImpl,
      Callback.OnSessionError);

    _registrationByTokenService.Register(accountId, uisToken, callback);

    // Returning true means only that the registration was started; its outcome arrives later
    // through the token callback.
    return true;
  }
}
