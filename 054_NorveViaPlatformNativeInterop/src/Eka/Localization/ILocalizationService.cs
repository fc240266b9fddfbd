/*
 * Declares the localization contract: its one method passes a culture string to native code and
 * gets back a bool marshalled as a single byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Localization
{

[Interface(Id = 2586006087u)]
public interface ILocalizationService : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool CultureChanged(string culture);
}

} // namespace NorveVia.Platform.NativeInterop.Eka.Localization
