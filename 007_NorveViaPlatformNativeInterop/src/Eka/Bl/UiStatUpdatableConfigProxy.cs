/*
 * Binds a native object to IUiStatUpdatableConfig through BaseProxy. GetConfig throws the
 * exception from NativeObjectCall.Absent() instead of returning UiStatisticsInfo.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UiStatUpdatableConfigProxy : Details.BaseProxy, IUiStatUpdatableConfig
    {
        internal unsafe UiStatUpdatableConfigProxy(NativeLayouts.IObject* @object,
                                                   NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        UiStatisticsInfo IUiStatUpdatableConfig.GetConfig() => throw Details.NativeObjectCall.Absent();
    }
}
