using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/// <summary>
/// Asks the core to resend account information for an activation code; a true result only means the
/// request is about to be sent.
/// </summary>
[Interface(Id = 0xFE49A9D5)]
public interface IKnownOtherAccountProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IKnownOtherAccountProvider_PlFn_RequestOtherAccountByCodeActivation
   *
   * @brief Resend information about observed account for specific activation code
   *
   * @param activationCode Activation code to check
   *
   * @return true if request is about to send
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool RequestOtherAccountByCodeActivation(string activationCode);
}

/// <summary>
/// The answer comes back asynchronously through OnKnownOtherAccount after
/// RequestOtherAccountByCodeActivation.
/// </summary>
[Interface(Id = 0xA29BE910)]
public interface IKnownOtherAccountEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IKnownOtherAccount_OnKnownOtherAccount
   *
   * @brief Called when need to navigate to 'other account' UI
   *
   * @param account Login which account were completed
   *
   * @return true if event is processed
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnKnownOtherAccount(string account);
}
