using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using IUcpAccountAccessor = NorveVia.UI.Core.Shared.Ucp.IUcpAccountAccessor;
using IUcpRegistrationSessionCallback = NorveVia.UI.Core.Shared.Ucp.Services.IUcpRegistrationSessionCallback;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// Represents an ucp registration service.
/// </summary>
public sealed class UcpRegistrationService : UcpRegistrationServiceBase
{
  /// <summary>
  /// Initializes a new instance of the <see cref="UcpRegistrationService"/> class.
  /// </summary>
  /// <param name="userCallback">Callback which encapsulates success, captcha required and error.</param>
  /// <param name="accountAccessor">Ucp account accessor.</param>
  /// <param name="resultCode">Converter for ucp result codes.</param>
  public UcpRegistrationService(
    IUcpRegistrationSessionCallback userCallback,
    IUcpAccountAccessor accountAccessor,
    IUcpResultCode<UcpResultCode> resultCode)
    : base(userCallback, accountAccessor, resultCode)
  {
  }
}
