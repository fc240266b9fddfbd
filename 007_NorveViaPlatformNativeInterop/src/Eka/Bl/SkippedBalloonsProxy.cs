using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding ISkippedBalloons to a native object through BaseProxy.
    /// </summary>
    internal class SkippedBalloonsProxy : BaseProxy, ISkippedBalloons
    {
        internal unsafe SkippedBalloonsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
