using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ui.Tray;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
  /**
   * @docpublic ICommonLicensingTestFacade
   *
   * @brief Testing operations for licensing
   */
  [Interface(Id = 0x38B2A784)]
  public interface ICommonLicensingTestFacade : IUnknownInterface, IDisposable
  {
    /**
     * @docpublic ICommonLicensingTestFacade_PlFn_RefreshCurrentLicense
     *
     * @brief Request license refresh by current guid.
     *
     * @return ResultCode
     */
    ResultCode RefreshCurrentLicense();

    /**
     * @docpublic ICommonLicensingTestFacade_PlFn_IsSubFeatureAllowed
     *
     * @brief Check if subfeature of given feature allowed with current license
     *
     * @param featureId FeatureId from ProductFeatures.h
     * @param subFeatureId SubfeatureId from ProductFeatures.h
     *
     * @return ResultCode
     */
    ResultCode IsSubFeatureAllowed(uint featureId, uint subFeatureId);
  }

  /// <summary>
  /// Test-only entry points into the platform: crashing the product, forcing schedules, reading
  /// feature flags and simulating tray commands. Several methods end or restart the product, so
  /// callers must expect the process to go away. The Id must stay fixed to match the native side.
  /// </summary>
  [Interface(Id = 0x7C1DD053)]
  public interface ICommonPlatformTestFacade : IUnknownInterface, IDisposable
  {
    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_NavigateFromTrayMenu
     *
     * @brief Simulate tray menu click.
     *
     * @param command Command from ProductPlatformGuiCommand (ProductPlatformHeader.h).
     *
     * @return true if navigation was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool NavigateFromTrayMenu(uint command);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_GetTrayContextMenuContent
     *
     * @brief Gets context menu of tray icon.
     *
     * @param content Reference to serializable object that content will be placed to.
     *
     * @return true if content was received, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTrayContextMenuContent(ref SerializableSubMenuContent content);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_IsReleaseState
     *
     * @brief Called by testing framework to ensure that tested flavors is release for security testing.
     *
     * @return true if current flavor is release, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsReleaseState();

    /**
     * @docpublic IProductPlatformFacade_PlFn_TriggerPriorityInversionTrap
     *
     * @brief make call to priority inversion service trigger method
     *
     * @return true if call was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool TriggerPriorityInversionTrap();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_ExecuteUnhandledException
     *
     * @brief Called by testing framework to ensure unhandled exception processing before reporting.
     *
     * @return true if post-processing was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool ExecuteUnhandledException();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_UpdateBases
     *
     * @brief Update bases.
     *
     * @param url Path with bases.
     * @return true if updated successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdateBases(string url);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_UpdatePragueScheduleDelay
     *
     * @brief Update specified schedule delay with new value. Old value is checked before.
     *
     * @param scheduleName Schedule name.
     * @param expectedDelay Expected old value.
     * @param updatedDelay New value.
     * @return true if updated successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdatePragueScheduleDelay(string scheduleName, uint expectedDelay, uint updatedDelay);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_GetAllSchedules
     *
     * @brief Retrieve information about all registered schedules.
     *
     * @param allSchedules allSchedules List of schedules information.
     * @return true if retrieval was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetAllSchedules(ref IList<ScheduleInfo> allSchedules);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_ForceRunScheduleByName
     *
     * @brief Find schedule by name and bypasses it through schedule plugin GetTaskExecTime method
     *
     * @param scheduleName name of schedule.
     * @return true if executions was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool ForceRunScheduleByName(string scheduleName);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_RunScheduleByNameIn
     *
     * @brief Find schedule by name and bypasses it through schedule plugin GetTaskExecTime method
     *
     * @param scheduleName name of schedule.
     * @param timeshift delta between current time and planned start (positive value means asap)
     * @return true if executions was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool RunScheduleByNameIn(string scheduleName, uint timeshift);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_CrashProductWithDump
     *
     * @brief Called by integration test to cause crash of product.
     *
     * @return true if post-processing was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool CrashProductWithDump();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_SendRebootProductRequestAsync
     *
     * @brief Called by integration test to send async reboot request.
     *
     * @return true if post-processing was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool SendRebootProductRequestAsync();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_SendKsnSegmentSwitchedRequestAsync
     *
     * @brief Called by integration test to send async ksn segment switched request.
     *
     * @return true if post-processing was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool SendKsnSegmentSwitchedRequestAsync();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_EncryptPasswordByLegacyCryptor
     *
     * @brief Called by integration test to encrypt password.
     *
     * @param password Plain password.
     * @return true if encryption was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool EncryptPasswordByLegacyCryptor(ref string password);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_IsFeatureFlagEnabled
     *
     * @brief Get feature flag value, where data was loaded from adjustments.cnf.
     *
     * @param featureId Id of checking feature flag.
     * @return true if feature flag is enable otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFeatureFlagEnabled(string featureId);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_GetFeatureFlagValue
     *
     * @brief Get feature flag value, where data was loaded from adjustments.cnf.
     *
     * @param featureId Id of checking flag.
     * @param[out] value Empty string if flag contains empty value or not registered.
     * @return true, if flag is registered, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetFeatureFlagValue(string featureId, ref string value);

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_CrashProductWithStackBufferOverrun
     *
     * @brief Called by integration test to cause crash of product because of buffer overrun.
     *
     * @return true if post-processing was successful, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool CrashProductWithStackBufferOverrun();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_IsApplicationVerifierEnabled
     *
     * @brief Called by testing framework to check if AppVerifier enabled for the product
     *
     * @return true if AppVerifier is enabled, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsApplicationVerifierEnabled();

    /**
     * @docpublic ICommonPlatformTestFacade_PlFn_TestHungDetectorInReleaseState
     *
     * @brief Called by testing framework to check hung detector functional
     *
     * @return true if hung detector is functional, otherwise false.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool TestHungDetectorInReleaseState();
  }
}
