using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
  /// <summary>
  /// Hooks that let automated tests emulate Wi-Fi networks and connection events without real
  /// hardware. Booleans cross the boundary as single bytes, both as parameters and as return
  /// values.
  /// </summary>
  [Interface(Id = 0xF3EB7B17)]
  public interface IWifiMockFacade : IUnknownInterface, IDisposable
  {
    /**
     * @docpublic IWifiMockFacade_PlFn_CreateNetwork
     *
     * @brief Creates network with specified properties
     *
     * @param network Network interface instance
     * @return true if network was created, otherwise false
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool CreateNetwork(WifiNetwork network);

    /**
     * @docpublic IWifiMockFacade_PlFn_NotifyConnected
     *
     * @brief Notifies about connection to network by SSID to emulate receiving of Wifi event
     *
     * @param ssid SSID different from account service constants
     * @param connected true if network should be connected, otherwise false
     * @return true if notification was received, otherwise false
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool NotifyConnected(string ssid, [MarshalAs(UnmanagedType.U1)] bool connected);

    /**
     * @docpublic IWifiMockFacade_PlFn_ClearNetworksInfo
     *
     * @brief Clear information about stored networks
     *
     * @return true if information was deleted, otherwise false
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClearNetworksInfo();
  }

  /**
    * @docpublic WifiCipher
    *
    * @brief Ciphers that are used in WLAN
    */
  public enum WifiCipher : uint
  {
    /// <docpublic WifiCipher_PlEnum_None>
    /// @brief other
    /// </docpublic>
    None = 0,
    /// <docpublic WifiCipher_PlEnum_Wep>
    /// @brief Wep
    /// </docpublic>
    Wep = 1,
    /// <docpublic WifiCipher_PlEnum_Tkip>
    /// @brief Tkip
    /// </docpublic>
    Tkip = 2,
    /// <docpublic WifiCipher_PlEnum_Ccmp>
    /// @brief Ccmp
    /// </docpublic>
    Ccmp = 3,
  }

  /**
    * @docpublic WifiAuthentication
    *
    * @brief Authentication types that are used in WLAN
    */
  public enum WifiAuthentication : uint
  {
    /// <docpublic WifiAuthentication_PlEnum_Open>
    /// @brief open connection
    /// </docpublic>
    Open = 0,
    /// <docpublic WifiAuthentication_PlEnum_Wep>
    /// @brief Wep
    /// </docpublic>
    Wep = 1,
    /// <docpublic WifiAuthentication_PlEnum_Wpa>
    /// @brief Wpa
    /// </docpublic>
    Wpa = 2,
    /// <docpublic WifiAuthentication_PlEnum_WpaPsk>
    /// @brief WpaPsk
    /// </docpublic>
    WpaPsk = 3,
    /// <docpublic WifiAuthentication_PlEnum_Rsna>
    /// @brief Rsna
    /// </docpublic>
    Rsna = 4,
    /// <docpublic WifiAuthentication_PlEnum_RsnaPsk>
    /// @brief RsnaPsk
    /// </docpublic>
    RsnaPsk = 5,
  }
}
