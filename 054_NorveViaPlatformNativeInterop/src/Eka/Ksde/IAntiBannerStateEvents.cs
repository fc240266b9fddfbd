using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic AntiBannerState
 *
 * @brief Antibanner state
 */
public enum AntibannerState : uint
{
  /// <docpublic AntibannerState_PlEnum_Enabled>
  /// @brief Antibanner is enabled
  /// </docpublic>
  Enabled = 0,

  /// <docpublic AntibannerState_PlEnum_EnabledByKav>
  /// @brief Antibanner is enabled by KAV
  /// </docpublic>
  EnabledByKav = 1,

  /// <docpublic AntibannerState_PlEnum_Disabled>
  /// @brief Antibanner is disabled.
  /// </docpublic>
  Disabled = 2,

  /// <docpublic AntibannerState_PlEnum_DisabledByKav>
  /// @brief Antibanner is disabled by KAV
  /// </docpublic>
  DisabledByKav = 3,

  // The states MainSettingsViewModel reads: the start value kept when the provider writes none, and the
  // two in which the frontline product's anti-banner is allowed.
  None = 4,
  FrontLine = 5,
  FrontLineAndAntiBanner = 6,
}

/**
 * @docpublic IAntiBannerStateProvider
 *
 * @brief Provides current antibanner state of the product
 */
[Interface(Id = 0xE64E0E6E)]
public interface IAntiBannerStateProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IAntiBannerStateProvider_PlFn_GetState
   *
   * @brief Gets current antibanner state.
   *
   * @param state Antibanner State.
   * @return true if antibanner state got, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetState(ref AntibannerState state);
}

/**
 * @docpublic IAntiBannerStateEvents
 *
 * @brief Antibanner state events listener
 */
[Interface(Id=0x92CF1C6A)]
public interface IAntiBannerStateEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IAntiBannerStateEvents_PlFn_OnAntiBannerStateChanged
   *
   * @brief Called when product antibanner state changed.
   *
   * @param state Current antibanner state.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnAntiBannerStateChanged(AntibannerState state);
}
