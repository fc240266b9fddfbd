/*
 * Exposes a native ILicenseManager to .NET through BaseProxy. Its two explicit members throw the
 * exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
internal class LicenseManagerProxy : BaseProxy, ILicenseManager
{
	unsafe internal LicenseManagerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// Because the body throws, the out parameters state and data are never assigned. C# allows
        /// this for a method that cannot return normally.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManager.GetActiveLicenseState(out global::NorveVia.Platform.NativeInterop.Eka.Bl.LicenseState @state, out global::NorveVia.Platform.NativeInterop.Eka.Bl.LicenseCheckData @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The reserved license state works the same way, and no code string is produced.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManager.GetReservedLicenseState(out global::NorveVia.Platform.NativeInterop.Eka.Bl.LicenseState @state, out string @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Bl
