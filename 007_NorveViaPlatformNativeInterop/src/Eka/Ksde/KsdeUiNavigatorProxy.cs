using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

internal class KsdeUiNavigatorProxy
: BaseProxy, IKsdeUiNavigator {

  /// <summary>
  /// Managed view over a native object, built from its object and service-locator pointers.
  /// </summary>
  unsafe internal KsdeUiNavigatorProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator.Navigate(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget @controlId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
