using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Migration
{
	/// <summary>
	/// Allows installing product silently after license migration
	/// </summary>
	[Interface(Id = 953947298u)]
	public interface IProductSilentInstaller : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// True if the product installation can be set into update manager queue
		/// </summary>
		/// <returns>True if the product installation can be set into update manager queue</returns>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsInstallationAllowed(ProductToInstall productToInstall);
		/// <summary>
		/// Sets specified product for automatic installation
		/// </summary>
		ResultCode EnqueueInstall(ProductToInstall productToInstall);
	}
}
