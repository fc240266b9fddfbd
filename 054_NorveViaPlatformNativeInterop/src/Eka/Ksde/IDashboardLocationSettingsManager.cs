using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IDashboardLocationSettingsManager
 * @brief Interface provide functionality for get/set settings location on GUI
 */
[Interface(Id = 0x320FC2CE)]
public interface IDashboardLocationSettingsManager : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IDashboardLocationSettingsManager_PlFn_SetLocation
   * @brief Set new location to the settings
   *
   * @param[in] location User selected location
   *
   * @return ResultCode Operation result
   */
  ResultCode SetLocation(SettingsLocation location);

  /**
   * @docpublic IDashboardLocationSettingsManager_PlFn_GetLocation
   * @brief Get current location
   *
   * @param[out] location User selected location
   *
   * @return ResultCode Operation result
   */
  ResultCode GetLocation(out SettingsLocation location);
}
