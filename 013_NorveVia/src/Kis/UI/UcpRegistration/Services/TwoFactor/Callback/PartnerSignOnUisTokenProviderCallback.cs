using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;

/// <summary>
/// Callback in case of partner SSO.
/// </summary>
public sealed class PartnerSignOnUisTokenProviderCallback : UcpCallbackBase, IPartnerSignOnUisTokenProviderCallback
{
  private readonly Action<string> _onSuccess;
  private readonly Action<int> _onError;

  /// <summary>
  /// Initializes a new instance of the <see cref="PartnerSignOnUisTokenProviderCallback"/> class.
  /// </summary>
  /// <param name="onSuccess">Using wrapper to get UIS-token for partner SSO.</param>
  /// <param name="onError">Using wrapper to get error code for service info.</param>
  public PartnerSignOnUisTokenProviderCallback(Action<string> onSuccess, Action<int> onError)
  {
    Guard.ArgumentIsNotNull(onSuccess);
    Guard.ArgumentIsNotNull(onError);

    _onSuccess = onSuccess;
    _onError = onError;

    // The hash code, in hexadecimal, ties this instance to its later success and error traces.
    Tracer.TraceInformation($"Create partner SSO UisTokenProvider callback {GetHashCode().ToString("X")}");
  }

  /// <inheritdoc/>
  public void OnUisTokenProviderSuccess(string uisToken)
  {
    // The token is passed through ToSensitiveTracesRepresentation before being traced; the raw
    // value goes only to the success handler.
    Tracer.TraceMethodInfo(uisToken.ToSensitiveTracesRepresentation());

    _onSuccess(uisToken);
  }

  /// <inheritdoc/>
  public void OnUisTokenProviderError(int errorCode)
  {
    // The raw native error code is forwarded to the handler without any conversion.
    Tracer.TraceMethodWarning(StructLogger.ToString(errorCode));

    _onError(errorCode);
  }
}
