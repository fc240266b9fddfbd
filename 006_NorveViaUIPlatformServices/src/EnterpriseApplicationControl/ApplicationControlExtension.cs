/*
 * Reads executable module info for a file path through IApplicationControl and returns it as an
 * Option.
 */
using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.EnterpriseApplicationControl
{
  public static class ApplicationControlExtension
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("EnterpriseApplicationControl");

    public static Option<ExecutableInfo> TryGetExecutableInfo(this IApplicationControl applicationControl, string path)
    {
      Guard.ArgumentIsNotNull(applicationControl, nameof(applicationControl));
      Guard.IsNotNullOrEmpty(path, "The module path is not of a legal form", nameof(path));

      var info = new ExecutableInfo();
      // HydrateFile is called on the path before the query is made.
      FileSystem.HydrateFile(path);
      // The info is filled in through the ref argument; on any non-success code, a warning is
      // logged and None is returned instead of partial data.
      var resultCode = applicationControl.GetInfoForModule(path, ref info);
      if (!resultCode.IsSuccess())
      {
        Trace.TraceWarning($"Can not get {nameof(ExecutableInfo)} from path {path}, ResultCode {resultCode}");
        return Option.None<ExecutableInfo>();
      }

      return Option.Some(info);
    }
  }
}
