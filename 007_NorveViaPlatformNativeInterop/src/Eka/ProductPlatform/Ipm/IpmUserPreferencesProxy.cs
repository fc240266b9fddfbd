using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// This is a thin managed wrapper. All behaviour comes from BaseProxy with the native object
    /// and service locator it receives.
    /// </summary>
    internal class IpmUserPreferencesProxy : BaseProxy, IIpmUserPreferences
    {
        internal unsafe IpmUserPreferencesProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
