/*
 * Event sink for a primary licence change. It receives the affected LicenseCell with the new and
 * previous CheckInfo, so the receiver can compare them.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    [Interface ( Id = 0x85C30BF7 )]
    public interface IPrimaryLicenseChangedEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnPrimaryLicenseChanged ( LicenseCell licenseCell, CheckInfo newCheckInfo, CheckInfo prevCheckInfo );
    }
}
