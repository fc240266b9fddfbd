/*
 * Implements IShortcutManager over a native object held by BaseProxy, with the constructor passing
 * the object and service locator pointers through unchanged. The four members, Create, Delete,
 * ChangeName and AddLegacy, take container paths but never use them; each throws the value
 * NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	internal class ShortcutManagerProxy : BaseProxy, IShortcutManager
	{
		unsafe internal ShortcutManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool IShortcutManager.Create(string containerPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IShortcutManager.Delete(string containerPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IShortcutManager.ChangeName(string oldContainerPath, string newContainerPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IShortcutManager.AddLegacy(string containerPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
