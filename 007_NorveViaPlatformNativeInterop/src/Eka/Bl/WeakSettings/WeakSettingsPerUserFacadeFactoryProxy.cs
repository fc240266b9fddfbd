/*
 * Presents a native factory object as IWeakSettingsPerUserFacadeFactory through BaseProxy.
 * GetPerUserFacade throws the exception from NativeObjectCall.Absent, so the ref argument is never
 * replaced and no facade proxy is produced here.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Operation;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.PropertySet;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings {
internal class WeakSettingsPerUserFacadeFactoryProxy
: BaseProxy, IWeakSettingsPerUserFacadeFactory {

  /// <summary>
  /// Both pointers go straight to BaseProxy, and the proxy keeps no fields of its own.
  /// </summary>
  unsafe internal WeakSettingsPerUserFacadeFactoryProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }

  // The native factory is the product's: without it every call fails.
  ResultCode IWeakSettingsPerUserFacadeFactory.GetPerUserFacade(ref IWeakSettingsPerUserFacade facade) => throw NativeObjectCall.Absent();
}
}
