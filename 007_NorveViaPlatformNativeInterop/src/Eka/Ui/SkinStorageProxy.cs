/*
 * Binds a native object to ISkinStorage through BaseProxy. All four members throw the exception
 * from NativeObjectCall.Absent(), so no ResultCode comes back.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class SkinStorageProxy : Details.BaseProxy, ISkinStorage
    {
        internal unsafe SkinStorageProxy(NativeLayouts.IObject* @object,
                                         NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The ref result is left as the caller passed it, because the member throws first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorage.HasStoredSkin(ref bool @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorage.IsSkinEnabled(ref bool @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorage.SetUseStoredSkin(bool @useSkin) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out applier is never handed back, so a caller cannot go on to ApplyStoredSkin
        /// through this path.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorage.SetStoredSkin(string @skinPath, out global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier @applier) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
