/*
 * Binds IProductLicensing to a native object through BaseProxy, which receives the object pointer
 * and the service locator. Each of the four interface methods is an explicit implementation that
 * throws the exception returned by NativeObjectCall.Absent(). None of them returns a CheckInfo or
 * bool, and the ref checkInfo arguments keep the values the caller passed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
  internal partial class ProductLicensingProxy : BaseProxy, IProductLicensing
  {
      internal unsafe ProductLicensingProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo global::NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.IProductLicensing.GetPrimaryLicenseInfo(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw happens before the activation code or the image list is used, so null or empty
        /// arguments make no difference to the outcome.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.IProductLicensing.CheckLicenseImageApplicability(string @activationCode, global::System.Collections.Generic.IList<byte> @image, global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseType @imageRole, ref global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo @checkInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.IProductLicensing.GetPreviousLicenseInfo(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell, ref global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo @checkInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.IProductLicensing.ClearOldProductSecureStorages() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
