using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic Interface ITrafficLeakPreventionSettingsManager
 *
 * @brief Allow to manage self protection from traffic leaks.
 */
[Interface(Id = 0x062575C0)]
public interface ITrafficLeakPreventionSettingsManager : IUnknownInterface, System.IDisposable
{
  /**
   * @docpublic ITrafficLeakPreventionSettingsManager_PlFn_SetState
   *
   * @brief Set state of SelfProtectionFromTrafficLeak
   *
   * @param[in] enable flag to enable or to disable self protection
   *
   * @return ResultCode
   */
  ResultCode SetState([MarshalAs(UnmanagedType.U1)] bool enable);

  /**
   * @docpublic ITrafficLeakPreventionSettingsManager_PlFn_GetState
   *
   * @brief Get state of SelfProtectionFromTrafficLeak
   *
   * @return true if self protection enabled, otherwise false
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetState();
}
