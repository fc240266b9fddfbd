using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IProtectionFeaturesProvider
 *
 * @brief Information about current available protection features.
 */
[Interface(Id = 0x3EB7D554)]
public interface IProtectionFeaturesProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IProtectionFeaturesProvider_PlFn_GetAvailableFeatures
   *
   * @brief Get available protection features.
   *
   * @param[out] features Current available protection features.
   *
   * @return ResultCode Operation result.
   */
  ResultCode GetAvailableFeatures(out IList<ProtectionFeature> features);
}

/**
 * @docpublic IProtectionFeaturesEvents
 *
 * @brief Notifications about changes in available protection features.
 */
[Interface(Id = 0xB69AE57C)]
public interface IProtectionFeaturesEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IProtectionFeaturesEvents_PlFn_OnAvailableFeaturesChanged
   *
   * @brief Called when available protection features changed.
   *
   * @param features Current available protection features.
   *
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnAvailableFeaturesChanged(IList<ProtectionFeature> features);
}
