namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade {
  using NorveVia.Platform.NativeInterop.Eka.Ui.Tray;
  using System.Runtime.InteropServices;
  using Details;
  using Generic;
  using NorveVia.UI.Framework.Eka.NativeServices;
  using ProductPlatform.Bl;

  /// <summary>
  /// Common licensing test functions.
  /// </summary>
  [Interface(Id = 0x38B2A784)]
  public interface ICommonLicensingTestFacade : IUnknownInterface
  {
    /// <summary>
    /// Provides current status and condition of licensing manually.
    /// </summary>
    /// <returns>OkResult if license has been updated.</returns>
    ResultCode RefreshCurrentLicense();

    /// <summary>
    /// Check if sub featured is allowed or not.
    /// </summary>
    /// <param name="featureId">Feature ID.</param>
    /// <param name="subFeatureId">Sub-feature ID.</param>
    /// <returns>OkResult if feature is allowed, FailResult if it is not allowed or sub feature is not found.</returns>
    ResultCode IsSubFeatureAllowed(uint featureId, uint subFeatureId);
  }

  /// <summary>
  /// This enum is passed to ISecureDesktopBackdoor.SetMode. Its explicit int values must stay as
  /// they are.
  /// </summary>
  public enum EModePassword : int {
    // ReSharper disable once InconsistentNaming
    ELoginPassword      = 0, // Login and Password
    // ReSharper disable once InconsistentNaming
    ETemporaryPassword  = 1  // Temporary Login and Password
  };

  /// <summary>
  /// These values are indices, not durations. For example, E5Minitus is 1 and E30Minitus is 4, so
  /// never pass a minute count here.
  /// </summary>
  public enum ERememberType : int {
    // ReSharper disable once InconsistentNaming
    ENone         = 0,
    // ReSharper disable once InconsistentNaming
    E5Minitus     = 1,
    // ReSharper disable once InconsistentNaming
    E10Minitus    = 2,
    // ReSharper disable once InconsistentNaming
    E15Minitus    = 3,
    // ReSharper disable once InconsistentNaming
    E30Minitus    = 4,
  };

  /// <summary>
  /// A set of common tests.
  /// </summary>
  [Interface(Id = 0x7C1DD053)]
  public interface ICommonPlatformTestFacade : IUnknownInterface {
    /// <summary>
    /// Tests application status command from interface in tray menu.
    /// </summary>
    /// <param name="command">Command ID.</param>
    /// <returns>True if command was found and executed.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool NavigateFromTrayMenu(uint command);

    /// <summary>
    /// Returns tray context menu content.
    /// </summary>
    /// <param name="content">Provided tray menu content.</param>
    /// <returns>True if product has tray, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTrayContextMenuContent(ref Ui.Tray.SerializableSubMenuContent content);

    /// <summary>
    /// Check for release state.
    /// </summary>
    ResultCode IsReleaseState();

    /// <summary>
    /// Trigger priority inversion trap.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool TriggerPriorityInversionTrap();

    /// <summary>
    /// Throw unhandled exception.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ExecuteUnhandledException();

    /// <summary>
    /// Update databases.
    /// </summary>
    /// <param name="url">Update server url.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdateBases(string url);

    /// <summary>
    /// Change the delay for schedule AVZ_CheckNewVersion.
    /// </summary>
    /// <param name="scheduleName">The task name.</param>
    /// <param name="expectedDelay">Final expected task delay in milliseconds.</param>
    /// <param name="updatedDelay">New task delay in milliseconds. It is going to be set right after the manifest processing. Expected to be less than the expectedDelay.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdatePragueScheduleDelay (string scheduleName, uint expectedDelay, uint updatedDelay);

    /// <summary>
    /// Gets scheduled task information about all tasks with 'Schedule' type
    /// </summary>
    /// <param name="allSchedules">The List with Scheduled task information</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetAllSchedules(ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ScheduleInfo> allSchedules);

    /// <summary>
    /// Forces a task to be executed, bypassing its periodicity.
    /// </summary>
    /// <param name="scheduleName">Schedule task name</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ForceRunScheduleByName(string scheduleName);

    /// <summary>
    /// Provides the schedule to run in time shift mode with a new scheduled task time in seconds. 
    /// But without changing of a next task execution time in general for schedule that is being launched immediately.
    /// User's case: the user wants to run a scheduled task in the near time in 'timeshift' seconds without changing a schedule.
    /// </summary>
    /// <param name="scheduleName">Schedule task name</param>
    /// <param name="timeshift">time scheduled task time in seconds</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RunScheduleByNameIn(string scheduleName, uint timeshift);

    /// <summary>
    /// Crash product.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CrashProductWithDump();

    /// <summary>
    /// Send request about product reboot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SendRebootProductRequestAsync();

    /// <summary>
    /// Send ksn segment switched request.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SendKsnSegmentSwitchedRequestAsync();

    /// <summary>
    /// Encrypt password by legacy cryptor.
    /// </summary>
    /// <param name="password">The password.</param>
    /// <returns>True if succeeded.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EncryptPasswordByLegacyCryptor(ref string password);

    /// <summary>
    /// Get feature flag.
    /// </summary>
    /// <param name="featureId">Feature flag id.</param>
    /// <returns>Feature flag enable status.</returns>
    ResultCode IsFeatureFlagEnabled(string featureId);

    /// <summary>
    /// Get feature flag (in comparison with IsFeatureFlagEnabled, returns value of feature flag).
    /// </summary>
    /// <param name="featureId">Feature flag id.</param>
    /// <param name="value">Feature flag value.</param>
    /// <returns>Success status.</returns>
    ResultCode GetFeatureFlagValue(string featureId, ref string value);

    /// <summary>
    /// Immediately crash the 'GUI' process with stack buffer overrun
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CrashProductWithStackBufferOverrun();

    /// <summary>
    /// Check whether application verifier enabled.
    /// </summary>
    /// <returns>Status.</returns>
    ResultCode IsApplicationVerifierEnabled();

    /// <summary>
    /// Test hung detector in release state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool TestHungDetectorInReleaseState();

    /// <summary>
    /// Immediately crash the 'GUI' process with busy loader lock
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CrashProductWithBusyLoaderLock();
  };

  /// <summary>
  /// Token for 8K test (password\otp) from GUI.
  /// </summary>
  [Interface(Id = 0x2D7E543F)]
  public interface ISecureDesktopBackdoor : IUnknownInterface {
    /// <summary>
    /// Set "OK" button click event.
    /// </summary>
    ResultCode Ok( );

    /// <summary>
    /// Set "Cancel" button click event.
    /// </summary>
    ResultCode Cancel( );

    /// <summary>
    /// Set login value.
    /// </summary>
    /// <param name="login">Login value.</param>
    ResultCode SetLogin(string login);

    /// <summary>
    /// Set password value.
    /// </summary>
    /// <param name="password">Password value.</param>
    ResultCode SetPassword(string password);

    /// <summary>
    /// Set temporary password value.
    /// </summary>
    /// <param name="password">Password value.</param>
    ResultCode SetTempPassword(string password);

    /// <summary>
    /// Set mode.
    /// </summary>
    /// <param name="mode">Mode.</param>
    ResultCode SetMode(EModePassword mode);

    /// <summary>
    /// Set remember.
    /// </summary>
    /// <param name="remember">Remember.</param>
    ResultCode SetRemember(ERememberType remember);
  };
}
