using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
    /// <summary>
    /// Thin proxy binding IMigrationScenarioBackstage to a native object through BaseProxy.
    /// </summary>
    internal class MigrationScenarioBackstageProxy : BaseProxy, IMigrationScenarioBackstage
    {
        internal unsafe MigrationScenarioBackstageProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
