/*
 * Wraps the native module KSN info provider and refuses system applications before any query, and
 * template applications in the synchronous path. TryGetKsnInfo queries synchronously and turns
 * every failure into None after tracing it. GetKsnInfoAsync starts a native query with a
 * ModuleKsnInfoCallback that forwards only a completed value to the caller.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Ksn;

public sealed class ModuleKsnInfoProvider
{
  public ModuleKsnInfoProvider(IModuleKsnInfoProvider moduleKsnInfoProvider)
  {
    moduleKsnInfoProvider.ArgumentIsNotNull();

    _moduleKsnInfoProvider = moduleKsnInfoProvider;
  }

  public Option<ModuleKsnInfo> TryGetKsnInfo(ApplicationWrapper applicationWrapper)
  {
    var moduleId = applicationWrapper.ApplicationId;

    // The template check comes first, so a template application is refused with the template
    // warning even when its id is also a system id.
    if (applicationWrapper.IsTemplateApplication)
    {
      Trace.TraceWarning("TryGetKsnInfo. IsTemplateApplication");
      return Option.None<ModuleKsnInfo>();
    }

    if (moduleId.IsSystemApplicationId())
    {
      Trace.TraceWarning("Can not get Ksn info for system");
      return Option.None<ModuleKsnInfo>();
    }

    var result = _moduleKsnInfoProvider.GetKsnInfo(moduleId, out var ksnInfo);
    if (ResultCode.True != result)
    {
        Trace.TraceError(
            $"Can not query KSN info for module #{moduleId}, error {result}");
        return Option.None<ModuleKsnInfo>();
    }
    
    return Option.Some(ksnInfo);
  }

  public bool GetKsnInfoAsync(ulong moduleId, Action<ModuleKsnInfo> onGetKsnInfo)
  {
      if (moduleId.IsSystemApplicationId())
      {
          Trace.TraceWarning("Can not get Ksn info for system");
          return false;
      }

      // The error delegate does nothing, so onGetKsnInfo runs only on completion; failures leave
      // only the callback's own warning trace.
      var callback = new ModuleKsnInfoCallback(
   moduleId,
        c => onGetKsnInfo(c.Value),
        _ => { });

     // true means only that the native call returned True; the info reaches onGetKsnInfo later
     // through the callback.
     return _moduleKsnInfoProvider.GetKsnInfoAsync(moduleId, callback) == ResultCode.True;
  }

  private static ComponentTracer Trace { get; } = ComponentTracer.Get("Ksn");
  private readonly IModuleKsnInfoProvider _moduleKsnInfoProvider;
}
