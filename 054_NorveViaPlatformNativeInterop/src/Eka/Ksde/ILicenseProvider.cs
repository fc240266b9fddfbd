/*
 * Declares native contracts for reading license data, asking for it asynchronously and hearing
 * about license changes. ILicenseRequester.PerformRequest takes a callback, and the native side
 * later calls its OnComplete with the resulting LicenseInfo. ILicenseEvents instead reports each
 * change as an old and new pair.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

#region ILicenseProvider

[Interface(Id = 0x10572AD8)]
public interface ILicenseProvider : IUnknownInterface, IDisposable
{
  ResultCode GetLicenseInfo(out LicenseInfo licenseInfo);
  string GetLicenseId();

  [return: MarshalAs(UnmanagedType.U1)]
  bool IsConnectionAllowed(ConnectionSettings settings);
}

[Interface(Id = 0xB207FCF2)]
public interface ILicenseRequester : IUnknownInterface, IDisposable
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool PerformRequest(ILicenseRequestCallback callback);
}

/// <summary>
/// Unlike every other interface in this file, this callback extends only IUnknownInterface, so
/// callers cannot dispose it through IDisposable.
/// </summary>
[Interface(Id = 0x390010EE)]
public interface ILicenseRequestCallback : IUnknownInterface
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnComplete(LicenseInfo license);
}

[Interface(Id = 0x171C9243)]
public interface ILicenseEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IProductLoicensingEvents_PlFn_OnLicenseChanged
   *
   * @brief Called when license changed
   *
   * @param oldLicense old license from previous notification
   * @param newLicense actual license
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnLicenseChanged(LicenseInfo oldLicense, LicenseInfo newLicense);
}

#endregion
