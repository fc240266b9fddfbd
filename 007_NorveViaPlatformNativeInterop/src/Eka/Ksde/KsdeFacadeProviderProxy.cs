/*
 * Presents a native provider object as IKsdeFacadeProvider through BaseProxy. Its only member,
 * GetFacade, throws the exception from NativeObjectCall.Absent, so no KsdeFacadeAdapterProxy is
 * reached through it.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {
internal class KsdeFacadeProviderProxy
: BaseProxy, IKsdeFacadeProvider {

  unsafe internal KsdeFacadeProviderProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        /// <summary>
        /// ksdeFacade is never assigned, because the throw means the method does not return
        /// normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeProvider.GetFacade(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter @ksdeFacade) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
