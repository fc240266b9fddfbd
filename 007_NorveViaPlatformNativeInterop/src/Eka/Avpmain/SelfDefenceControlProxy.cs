namespace NorveVia.Platform.NativeInterop.Eka.Avpmain
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module is responsible for self defence<br/>
    /// It enables or disables protection against murware
    /// and allows temporally stop protection.<br/>
    /// </summary>
    internal class SelfDefenceControlProxy : BaseProxy,  ISelfDefenceControl
    {
        /// <summary>
        /// Only forwards the native object and the locator to BaseProxy.
        /// </summary>
        unsafe internal SelfDefenceControlProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
