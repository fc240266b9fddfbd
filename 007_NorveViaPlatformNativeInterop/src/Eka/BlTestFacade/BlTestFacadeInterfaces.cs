namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade {
  using System;
  using System.Runtime.InteropServices;
  using Details;
  using UI.Framework.Eka.NativeServices;
  using Eka.ProductPlatform.Bl;

  /// <summary>
  /// KIS-specific test functions.
  /// </summary>
  [Interface(Id = 0xEA1BCA24)]
  public interface IKisTestFacade : IUnknownInterface {
    /// <summary>
    /// Sets custom date and time to the Trusted Time Service.
    /// </summary>
    /// <param name="dateTime">Date and time to be set.</param>
    /// <returns>True if the function is called, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetTrustedTime(DateTime dateTime);

    /// <summary>
    /// Resets time set by SetTrustedTime.
    /// </summary>
    /// <returns>True if the function is called, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ResetTrustedTime();

    /// <summary>
    /// Checks if function KLBL_Reserved has been called.
    /// </summary>
    /// <returns>True if function was called, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CheckReservedCode();

    /// <summary>
    /// Adds product state for current status window
    /// </summary>
    /// <returns>True if function was called, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool AddProductState(string state);

    /// <summary>
    /// Enablig/Disabling auto patches update
    /// </summary>
    /// <param name="enabled">Set/Reset auto patches update</param>
    /// <returns>True if preference was changed, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool EnableAutoPatchesUpdate([MarshalAs(UnmanagedType.U1)] bool enabled);

    /// <summary>
    /// Gets Dropbox authorization url
    /// </summary>
    /// <param name="url">Result url</param>
    /// <returns>OkResult if operation is successful</returns>
    ResultCode GetDropboxAuthorizationUrl(ref string url);

    /// <summary>
    /// Send test stats for drive health.
    /// </summary>
    /// <param name="driveData">Drive data</param>
    /// <returns>True if the function is called, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SendDriveHealthStatistics(Ksn.DriveHealth.DriveData driveData);

    /// <summary>
    /// Gets current completed protection stage.
    /// </summary>
    ProtectionStartStage GetCurrentCompletedStage();

    /// <summary>
    /// Warmup Vulnerability and Patch Management engine by launching scan tasks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool WarmupVapmEngine();
  }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Licensing test functions
    /// </summary>
    [Details.Interface(Id = 0x35F7404D)]
    public interface ILicensingTestFacade : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// Clears storage with license data
        /// </summary>
        ResultCode ClearLicensingStorage();

        /// <summary>
        /// Clears trial license data
        /// </summary>
        ResultCode ClearTrialLicenseData();

        /// <summary>
        /// Removes active license
        /// </summary>
        ResultCode RemoveActiveLicense();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade {
    using System;
    using System.Runtime.InteropServices;
    using Details;
    using UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Platform test functions
    /// </summary>
    [Interface(Id = 0x549027D9)]
    public interface IPlatformTestFacade : IUnknownInterface {

        /// <summary>
        /// Returns true on success. The pid is a 64-bit value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterInvisibleProcess(long pid);

        /// <summary>
        /// Returns true when the wait succeeds. The bool is marshalled as a single byte, like the
        /// other results here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool WaitIntegrityControlWarmup();

        /// <summary>
        /// Returns fake ab test settings values.
        /// </summary>
        /// <param name="valueKey1">First value.</param>
        /// <param name="valueKey2">Second value.</param>
        /// <param name="valueKey3">Third value.</param>
        ResultCode GetABTestFakeSettingsValues(ref bool valueKey1, ref uint valueKey2, ref string valueKey3);

        /// <summary>
        /// Flush fake ab test.
        /// </summary>
        ResultCode FlushFakeABTest();

        /// <summary>
        /// Flush statistics to reports storage
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool FlushStatisticsToReports();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade {
    using System;
    using System.Runtime.InteropServices;
    using Details;
    using UI.Framework.Eka.NativeServices;
    using Eka.SafeBanking;

    /// <summary>
    /// Safemoney test functions
    /// </summary>
    [Interface(Id = 0xA34B1B34)]
    public interface ISafeMoneyTestFacade : IUnknownInterface {
        /// <summary>
        /// Set additional arguments used when browser safe instance is started.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetAdditionalSafeBrowserArguments(string args);

        /// <summary>
        /// Gets safe browser state window title.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSafeBrowserStateTitle(ref string stateTitle);

        /// <summary>
        /// The outcome comes back as a ResultCode rather than a bool, so callers must check the
        /// code instead of testing for true.
        /// </summary>
        ResultCode IsBrowserPluginActive(BrowserType browserType);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade {
    using System.Runtime.InteropServices;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Possible authentication type.
    /// </summary>
    public enum WifiAuthentication : uint {
        /// <summary>
        /// Open authentication (no authentication).
        /// </summary>
        Open = 0x0,
        /// <summary>
        /// Wired equivalent privacy.
        /// </summary>
        Wep = 0x1,
        /// <summary>
        /// WiFi protected access (WPA): future standard.
        /// </summary>
        Wpa = 0x2,
        /// <summary>
        /// WiFi protected access (WPA) with pre-shared key.
        /// </summary>
        WpaPsk = 0x3,
        /// <summary>
        /// Robust security network association.
        /// </summary>
        Rsna = 0x4,
        /// <summary>
        /// Robust security network association with pre-shared key.
        /// </summary>
        RsnaPsk = 0x5
    };

    /// <summary>
    /// Possible cipher algorithm.
    /// </summary>
    public enum WifiCipher : uint {
        /// <summary>
        /// No cipher algorithm.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// Wired Equivalent Privacy (WEP).
        /// </summary>
        Wep = 0x1,
        /// <summary>
        /// Temporal Key Integrity Protocol (TKIP).
        /// </summary>
        Tkip = 0x2,
        /// <summary>
        /// Counter Mode with Cipher Block Chaining Message Authentication Code Protocol (CCMP).
        /// </summary>
        Ccmp = 0x3
    };

    /// <summary>
    /// Wifi facade is needed for testing KIS Wifi security.
    /// </summary>
    [Details.Interface(Id = 0xF3EB7B17)]
    public interface IWifiMockFacade : IUnknownInterface, System.IDisposable {
        /// <summary>
        /// Create fake network which is visible in GetAvailableNetworks.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateNetwork(WifiNetwork network);

        /// <summary>
        /// Notify network manager that system is connected or disconnected from network (uses service\testing scripts).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool NotifyConnected(string ssid, [MarshalAs(UnmanagedType.U1)] bool connected);

        /// <summary>
        /// Clear fake network info created by CreateNetwork.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearNetworksInfo();
    };
}
