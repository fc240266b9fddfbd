using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic Provides current state of traffic leak preventer.
 */
[Interface(Id = 0xC43DC70E)]
public interface ITrafficLeakPreventionStateProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ITrafficLeakPreventionStateProvider_PlFn_IsTrafficBlocked
   *
   * @brief Gets if there is traffic leak that was prevented by current machine
   * 
   *        After leak is detected the state will be set to blocked and automatically revoked
   *        after BlockTimeout seconds.
   *        Call of ITrafficLeakPreventionRevokeState::Revoke revokes current state and subscribers notified
   *        immediately.
   *
   * @return true if there is detected system generate system traffic
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool IsTrafficBlocked();
}
