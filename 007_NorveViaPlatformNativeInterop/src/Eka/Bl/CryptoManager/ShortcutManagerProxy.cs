using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	/// <summary>
	/// Managed proxy over a native shortcut manager object; all behavior comes from BaseProxy.
	/// </summary>
	internal class ShortcutManagerProxy : BaseProxy, IShortcutManager
	{
		unsafe internal ShortcutManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
