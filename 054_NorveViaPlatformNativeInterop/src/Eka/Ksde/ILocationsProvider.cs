using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic ILocationsProvider
 *
 * @brief Base Services list provider.
 */
[Interface(Id = 0x6DCAD8B5)]
public interface ILocationsProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ILocationsProvider_PlFn_GetLocations
   *
   * @brief Get base list of locations.
   *
   * @param locations List to store locations.
   *
   * @return ResultCode
   */
  ResultCode GetLocations(ref IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsProvider_PlFn_GetProfileLocations
   *
   * @brief Get locations list for profile.
   *
   * @param profile Profile name.
   * @param[out] locations List to store locations.
   *
   * @return ResultCode
   */
  ResultCode GetProfileLocations(string profile, out IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsProvider_PlFn_GetProxyLocations
   *
   * @brief Get proxy list of locations.
   *
   * @param locations List to store locations.
   *
   * @return ResultCode
   */
  ResultCode GetProxyLocations(ref IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsProvider_PlFn_GetUltraReliableLocations
   *
   * @brief Get base list of ultra reliable locations.
   *
   * @param locations List to store locations.
   *
   * @return ResultCode
   */
  ResultCode GetUltraReliableLocations(ref IList<LocationInfo> locations);
}

/**
 * @docpublic ILocationsEvents
 *
 * @brief Locations changes notify interface.
 */
[Interface(Id=0x49AF880B)]
public interface ILocationsEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ILocationsEvents_PlFn_OnLocationsChanged
   *
   * @brief Called when base list of locations changed.
   *
   * @param locations List of available locations.
   *
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnLocationsChanged(IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsEvents_PlFn_OnProfileLocationsChanged
   *
   * @brief Called when locations list for specific profile changed.
   *
   * @param profile Profile name.
   * @param locations List of available locations.
   *
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnProfileLocationsChanged(string profile, IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsEvents_PlFn_OnProxyLocationsChanged
   *
   * @brief Called when proxy list of locations changed.
   *
   * @param locations List of available locations.
   *
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnProxyLocationsChanged(IList<LocationInfo> locations);

  /**
   * @docpublic ILocationsEvents_PlFn_OnUltraReliableLocationsChanged
   *
   * @brief Called when base list of ultra reliable locations changed.
   *
   * @param locations List of available locations.
   *
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnUltraReliableLocationsChanged(IList<LocationInfo> locations);
}
