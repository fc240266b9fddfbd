using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic AntitrackingState
 *
 * @brief Antitracking state
 */
public enum AntitrackingState : uint
{
  /// <docpublic AntitrackingState_PlEnum_Enabled>
  /// @brief Antitracking is enabled
  /// </docpublic>
  Enabled = 0,

  /// <docpublic AntitrackingState_PlEnum_EnabledByKav>
  /// @brief Antitracking is enabled by KAV
  /// </docpublic>
  EnabledByKav = 1,

  /// <docpublic AntitrackingState_PlEnum_Disabled>
  /// @brief Antitracking is disabled
  /// </docpublic>
  Disabled = 2,

  /// <docpublic AntitrackingState_PlEnum_DisabledByKav>
  /// @brief Antitracking is disabled by KAV
  /// </docpublic>
  DisabledByKav = 3,

  /// <docpublic AntitrackingState_PlEnum_MonitorByKav>
  /// @brief Antitracking mode only monitors services.
  /// </docpublic>
  MonitorByKav = 4,

  // The state MainSettingsViewModel starts from, kept when the provider writes none.
  AT_NotInstalled = 5,
}

/**
 * @docpublic IAntiTrackingStateProvider
 *
 * @brief Provides information about status of antitracking.
 */
[Interface(Id = 0x01F31AE1)]
public interface IAntiTrackingStateProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IAntiTrackingStateProvider_PlFn_GetState
   *
   * @brief Gets antitracking state.
   *
   * @param state Antitracking state
   * @return true if antitracking state got, otherwise false
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetState(ref AntitrackingState state);
}

/**
 * @docpublic IAntiTrackingStateEvents
 *
 * @brief Antitracking state events listener
 */
[Interface(Id=0xAB1001AD)]
public interface IAntiTrackingStateEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IAntiTrackingStateEvents_PlFn_OnAntiTrackingStateChanged
   *
   * @brief Called when product antitracking state changed.
   *
   * @param state Antitracking state
   * @return true, if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnAntiTrackingStateChanged(AntitrackingState state);
}
