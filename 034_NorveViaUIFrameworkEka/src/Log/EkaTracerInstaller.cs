/*
 * Connects Eka tracers to the framework tracer. InstallManagedTracer opens the log file and
 * installs it with release mode off. It returns the tracer so the caller can add files or close
 * it.
 */
namespace NorveVia.UI.Framework.Eka.Log
{
    public static class EkaTracerInstaller
    {
        public static void InstallTracer(bool isReleaseMode, IEkaTracer tracer)
        {
            Framework.Log.TracerInstaller.InstallTracer(isReleaseMode, new EkaTracerBackend(tracer));
        }

        public static EkaManagedTracer InstallManagedTracer(string filename, string additionalLogHeader = null, bool traceToConsole = false)
        {
            var tracer = new EkaManagedTracer(filename, additionalLogHeader, traceToConsole);
            InstallTracer(false, tracer);
            return tracer;
        }
    }
}
