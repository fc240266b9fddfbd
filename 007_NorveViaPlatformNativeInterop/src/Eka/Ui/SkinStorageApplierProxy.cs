/*
 * Binds a native object to ISkinStorageApplier through BaseProxy. ApplyStoredSkin throws the
 * exception from NativeObjectCall.Absent() without reading either flag.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class SkinStorageApplierProxy : Details.BaseProxy, ISkinStorageApplier
    {
        internal unsafe SkinStorageApplierProxy(NativeLayouts.IObject* @object,
                                                NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier.ApplyStoredSkin(bool @useSkin, bool @requestReboot) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
