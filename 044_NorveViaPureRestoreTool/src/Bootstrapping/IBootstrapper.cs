/*
 * One startup step with a single Run entry point; CompositeBootstrapper runs several.
 */
namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public interface IBootstrapper
    {
        void Run();
    }
}
