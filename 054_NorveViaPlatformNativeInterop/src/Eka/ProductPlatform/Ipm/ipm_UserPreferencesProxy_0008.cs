/*
 * Declares two proxies: IpmUserPreferencesProxy for IIpmUserPreferences, and
 * IpmUserPreferencesPersistentStorageProxy for IIpmUserPreferencesPersistentStorage. Each one only
 * forwards a native eka.IObject and its service locator to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class IpmUserPreferencesProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmUserPreferences
    {
        unsafe internal IpmUserPreferencesProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }

    /// <summary>
    /// Built the same way as the proxy above, but for the persistent-storage interface.
    /// </summary>
    internal class IpmUserPreferencesPersistentStorageProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmUserPreferencesPersistentStorage
    {
        unsafe internal IpmUserPreferencesPersistentStorageProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
