/*
 * Binds IPrimaryLicensing to a native object through BaseProxy. The get, export, install and
 * revoke methods each take a LicenseCell and each throws the exception returned by
 * NativeObjectCall.Absent(). So no license is read, exported, installed or revoked through this
 * proxy, and ref arguments keep the caller's values.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing
{
  internal partial class PrimaryLicensingProxy : BaseProxy, IPrimaryLicensing
  {
      internal unsafe PrimaryLicensingProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing.IPrimaryLicensing.GetLicenseInfo(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @targetCell, ref global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo @licInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both licInfo and image come back unchanged, because the throw happens before any
        /// assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing.IPrimaryLicensing.ExportLicense(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @targetCell, ref global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo @licInfo, ref global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseImage @image) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The image bytes and activation code are not read, so a null list or string leads to the
        /// same exception as valid input.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing.IPrimaryLicensing.InstallLicense(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @targetCell, global::System.Collections.Generic.IList<byte> @image, string @activationCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing.IPrimaryLicensing.RevokeLicense(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @targetCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
