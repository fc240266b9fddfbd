using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Upgrade
{
	/// <summary>
	/// Upgrades the local product settings (the service the Kis module registers; its proxy declares no
	/// member and no file calls one). The id is the one the proxy factory maps to ProductSettingsUpgraderProxy.
	/// </summary>
	[Interface(Id = 126720325)]
	public interface IProductSettingsUpgrader : IUnknownInterface, IDisposable
	{
	}
}
