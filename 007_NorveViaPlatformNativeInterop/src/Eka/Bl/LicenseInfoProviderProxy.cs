using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class LicenseInfoProviderProxy : BaseProxy, ILicenseInfoProvider
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy; no extra state.
    /// </summary>
    internal unsafe LicenseInfoProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseInfoProvider.GetLicenseInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseInfoProvider.IsSameLicense(string @activationCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
