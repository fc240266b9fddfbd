/*
 * Contract for reporting crash details, a stack trace and a description.
 */
namespace NorveVia.UI.Platform.Services.Debugging
{
    public interface IProductDebugger
    {
        void TraceCrashInfo(string stackTrace, string description);
    }
}
