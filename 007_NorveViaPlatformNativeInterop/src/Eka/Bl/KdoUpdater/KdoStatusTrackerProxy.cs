namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy
    /// unchanged.
    /// </summary>
    unsafe internal class KdoStatusTrackerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IKdoStatusTracker
    {
        internal KdoStatusTrackerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
