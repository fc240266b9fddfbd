using System;

namespace NorveVia.UI.Platform.Services.ViewNavigation;

/// <summary>
/// These IDs are looked up by COM. Each IID fits only the Windows build named beside it, so the
/// right one has to be picked per OS version.
/// </summary>
internal static class VirtualDesktopManagerGuids
{
	// Guids of public classes exporting interfaces for virtual desktop management
	internal static readonly Guid CLSID_ImmersiveShell = new("C2F03A33-21F5-47FA-B4BB-156362A2F239");
	/// <summary>
	/// Internal class, unlike CLSID_VirtualDesktopManager below, which belongs to the documented
	/// API.
	/// </summary>
	internal static readonly Guid CLSID_VirtualDesktopManagerInternal = new("C5E0CDCA-7B6E-41B2-9FC4-D93975CC467B");
	internal static readonly Guid CLSID_VirtualDesktopManager = new("AA509086-5CA9-4C25-8F95-589D3C07B48A"); //Documented API

	// Guids of private interfaces
	// Internal interface to VirtualDesktopManagerInternal
	internal static readonly Guid IID_IVirtualDesktopManagerInternal1 = new("AF8DA486-95BB-4460-B3B7-6E7A6B2962B5"); //Windows 10 RS1 - RS5
	internal static readonly Guid IID_IVirtualDesktopManagerInternal2 = new("F31574D6-B682-4CDC-BD56-1827860ABEC6"); //Windows 10 19H1
	internal static readonly Guid IID_IVirtualDesktopManagerInternal3 = new("B2F925B9-5A0F-4D2E-9F4D-2B1507593C10"); //Windows 11 v21H1
	internal static readonly Guid IID_IVirtualDesktopManagerInternal22H2 = new("A3175F2D-239C-4BD2-8AA0-EEBA8B0B138E"); //Windows 11 v22H2
	internal static readonly Guid IID_IVirtualDesktopManagerInternal23H2 = new("53F5CA0B-158F-4124-900C-057158060B27"); //Windows 11 v23H2

	internal static readonly Guid IID_IVirtualDesktop = new("FF72FFDD-BE7E-43FC-9C03-AD81681E88E4"); //Windows 10 1903, 11 21H1, 22H2, 23H2
}
