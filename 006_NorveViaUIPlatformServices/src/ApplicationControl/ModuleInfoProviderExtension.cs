using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.ApplicationControl
{
  /// <summary>
  /// The Try forms of IModuleInfoProvider's lookups, as ApplicationInfoProviderExtension gives them for
  /// applications: a failed native lookup is logged as a warning and turned into None.
  /// </summary>
  public static class ModuleInfoProviderExtension
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");

    public static Option<ModuleInfo> TryGetModuleInfo(this IModuleInfoProvider moduleInfoProvider, ulong moduleId)
    {
      Guard.ArgumentIsNotNull(moduleInfoProvider, nameof(moduleInfoProvider));

      var resultCode = moduleInfoProvider.GetModuleInfo(moduleId, out var info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get module #{moduleId} info ({resultCode})");
        return Option.None<ModuleInfo>();
      }

      return Option.Some(info);
    }

    public static Option<ModuleInfo> TryGetModuleInfoByPath(this IModuleInfoProvider moduleInfoProvider, string modulePath)
    {
      Guard.ArgumentIsNotNull(moduleInfoProvider, nameof(moduleInfoProvider));

      var resultCode = moduleInfoProvider.GetModuleInfoByPath(modulePath, out var info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get module '{modulePath}' info ({resultCode})");
        return Option.None<ModuleInfo>();
      }

      return Option.Some(info);
    }

    public static Option<ModuleSignatureInfo> TryGetModuleSignatureInfo(this IModuleInfoProvider moduleInfoProvider, ulong moduleId)
    {
      Guard.ArgumentIsNotNull(moduleInfoProvider, nameof(moduleInfoProvider));

      var resultCode = moduleInfoProvider.GetModuleSignatureInfo(moduleId, out var info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get module #{moduleId} signature info ({resultCode})");
        return Option.None<ModuleSignatureInfo>();
      }

      return Option.Some(info);
    }

    public static Option<ModuleSignatureInfo> TryGetModuleSignatureInfoByPath(this IModuleInfoProvider moduleInfoProvider, string modulePath)
    {
      Guard.ArgumentIsNotNull(moduleInfoProvider, nameof(moduleInfoProvider));

      var resultCode = moduleInfoProvider.GetModuleSignatureInfoByPath(modulePath, out var info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get module '{modulePath}' signature info ({resultCode})");
        return Option.None<ModuleSignatureInfo>();
      }

      return Option.Some(info);
    }
  }
}
