/*
 * Contract for tracers: write a message at a level, flush, and report the most verbose level. The
 * managed variant also exposes its log files.
 */
namespace NorveVia.UI.Framework.Eka.Log
{
    public interface IEkaTracer
    {
        EkaTraceLevel GetMaxTraceLevel();
        void Trace(EkaTraceLevel level, string message);
        void Flush();
    }


    public interface IEkaManagedTracer : IEkaTracer
    {
        string FileName { get; }
        System.Collections.Generic.IEnumerable<string> AdditionalFiles { get; }
        System.IDisposable AddFile(string fileName);
    }
}
