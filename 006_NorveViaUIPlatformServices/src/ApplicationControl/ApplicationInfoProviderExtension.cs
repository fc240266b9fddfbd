/*
 * Looks up application info by id or by path through an IApplicationInfoProvider. Failures are
 * logged as warnings and returned as an empty Option, and GetApplicationName maps the found info
 * to a display name. GetApplicationInfo builds on the id lookup and requires a value.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.ApplicationControl
{
  public static class ApplicationInfoProviderExtension
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");

    public static Option<string> TryGetApplicationName(this IApplicationInfoProvider applicationInfoProvider, ulong applicationId)
    {
      Guard.ArgumentIsNotNull(applicationInfoProvider);
      // An id of zero is rejected by every id-based method here.
      Guard.Argument(applicationId != 0);

      // When no info is found, no name is computed, and the empty result is passed on.
      return TryGetApplicationInfo(applicationInfoProvider, applicationId).Lift(ApplicationInfoExtension.GetApplicationName);
    }

    public static Option<ApplicationInfo> TryGetApplicationInfo(this IApplicationInfoProvider applicationInfoProvider, ulong applicationId)
    {
      Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
      Guard.Argument(applicationId != 0);

      var resultCode = applicationInfoProvider.GetApplicationInfo(applicationId, out var info);
      // Any non-success code, not only a specific failure code, yields None after a warning that
      // includes the id and the code.
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get application #{applicationId} info ({resultCode})");
        return Option.None<ApplicationInfo>();
      }

      return Option.Some(info);
    }

    public static Option<ApplicationInfo> TryGetApplicationInfo(this IApplicationInfoProvider applicationInfoProvider, string applicationPath)
    {
      Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
      Guard.ArgumentIsNotNullOrEmpty(applicationPath, "applicationPath must not be null or empty", nameof(applicationPath));

      // Same pattern as the id lookup, keyed by the executable path instead.
      var resultCode = applicationInfoProvider.GetApplicationInfoByPath(applicationPath, out var info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get application '{applicationPath}' info ({resultCode})");
        return Option.None<ApplicationInfo>();
      }

      return Option.Some(info);
    }

    public static ApplicationInfo GetApplicationInfo(this IApplicationInfoProvider applicationInfoProvider, ulong applicationId)
    {
      Guard.ArgumentIsNotNull(applicationInfoProvider);
      Guard.Argument(applicationId != 0);

      var info = applicationInfoProvider.TryGetApplicationInfo(applicationId);
      // Unlike the Try methods, a missing info is treated as a failed assertion instead of being
      // returned as an empty Option.
      Guard.Assert(info.HasValue, $"Can not get application #{applicationId} info");

      return info.Value;
    }
  }
}
