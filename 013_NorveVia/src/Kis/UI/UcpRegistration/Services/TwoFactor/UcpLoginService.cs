using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Log;
using System;
using IUcpAccountAccessor = NorveVia.UI.Core.Shared.Ucp.IUcpAccountAccessor;
using IUcpLoginSessionCallback = NorveVia.UI.Core.Shared.Ucp.Services.IUcpLoginSessionCallback;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// The service is wrapper for callback and session from SDK.
/// Service makes ucp account accessor and session;
/// di and callback converting.
/// </summary>
public sealed class UcpLoginService : UcpLoginServiceBase
{
  /// <summary>
  /// Initializes a new instance of the <see cref="UcpLoginService"/> class.
  /// </summary>
  /// <param name="userCallback">Callback which encapsulates success, captcha required and error.</param>
  /// <param name="accountAccessor">Ucp account accessor.</param>
  /// <param name="resultCode">Converter for ucp result codes.</param>
  public UcpLoginService(IUcpLoginSessionCallback userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<Platform.NativeInterop.Eka.Ucp.UcpResultCode> resultCode)
    : base(userCallback, accountAccessor, resultCode)
  {
  }
}
