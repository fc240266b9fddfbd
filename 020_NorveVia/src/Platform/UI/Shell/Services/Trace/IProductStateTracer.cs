/*
 * Pairs a tracer that registers listeners with listeners that each expose TraceState.
 */
namespace NorveVia.Platform.UI.Shell.Services.Trace;

public interface IProductStateTracer
{
    void RegisterListener(ITraceEnabledListener listener);
}

public interface ITraceEnabledListener
{
    void TraceState();
}
