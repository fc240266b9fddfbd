using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IProductInfoProvider
 *
 * @brief General information about product.
 */
[Interface(Id = 0x082D2BAA)]
public interface IProductInfoProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IProductInfoProvider_PlFn_GetInstallationId
   *
   * @brief Gets product installation GUID.
   *
   * @return Installation Id of product.
   */
  string GetInstallationId();

  /**
   * @docpublic IProductInfoProvider_PlFn_GetVpnInstallationId
   *
   * @brief Gets VPN installation GUID.
   *
   * @param[out] vpnInstallationId VPN installation GUID.
   *
   * @return true if operation succeeded, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetVpnInstallationId(ref string vpnInstallationId);
  
  /**
   * @docpublic IProductInfoProvider_PlFn_GetProductVersion
   *
   * @brief Gets product version.
   *
   * @return Full product version. If there are some hotfixes applied to product they will be concatenated to
   * version string with ":" protect (1.0.0.141:71). 
   */
  string GetProductVersion();

  /**
   * @docpublic IProductInfoProvider_PlFn_GetProductHotfix
   *
   * @brief Gets product hotfix.
   *
   * @param[out] hotfix Product hotfix.
   *
   * @return true if operation succeeded, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetProductHotfix(ref string hotfix);
}
