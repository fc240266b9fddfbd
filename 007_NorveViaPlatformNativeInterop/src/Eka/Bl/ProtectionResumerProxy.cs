namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module is responsible for resuming protection by closing protection pause window<br/>
    /// The product is security software, so from time to time it is necessary to
    /// pause some of protection components. This module provides way for
    /// force resuming pause state and stopping related components
    /// </summary>
    internal class ProtectionResumerProxy : BaseProxy,  IProtectionResumer
    {
        /// <summary>
        /// Forwards the native object and service locator to BaseProxy; it has no members of its
        /// own.
        /// </summary>
        unsafe internal ProtectionResumerProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProtectionResumer.ResumeProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProtectionResumer.TryResumeProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
