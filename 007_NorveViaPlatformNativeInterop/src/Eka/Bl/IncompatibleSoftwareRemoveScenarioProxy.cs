/*
 * Presents a native object as IIncompatibleSoftwareRemoveScenario by passing the object and
 * service locator pointers to BaseProxy. Each of the three interface methods throws the exception
 * returned by NativeObjectCall.Absent, so none of them returns a bool to its caller.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {
internal class IncompatibleSoftwareRemoveScenarioProxy
: BaseProxy, IIncompatibleSoftwareRemoveScenario {

  unsafe internal IncompatibleSoftwareRemoveScenarioProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        /// <summary>
        /// These methods are explicit implementations, so they can be reached only through an
        /// IIncompatibleSoftwareRemoveScenario reference, not through the proxy's own type.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareRemoveScenario.SwitchToInteractiveMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareRemoveScenario.DoNotIgnoreNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareRemoveScenario.IgnoreNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
