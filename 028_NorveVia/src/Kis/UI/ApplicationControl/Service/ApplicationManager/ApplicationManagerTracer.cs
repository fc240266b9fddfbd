using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ApplicationControl.Service.ApplicationManager;

/// <summary>
/// The trace of the application manager's tree, under the component name its service traces with.
/// </summary>
public static class ApplicationManagerTracer
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

    public static void TraceInformation(string format, params object[] args) => Tracer.TraceInformation(format, args);

    public static void TraceWarning(string format, params object[] args) => Tracer.TraceWarning(format, args);
}
