// Stand-in for Prism's logging facade: written from this project's callers; the real library is not served here.
namespace Prism.Logging
{
    /// <summary>
    /// Logger that Prism writes its own messages to. The callers only import this namespace.
    /// </summary>
    public interface ILoggerFacade
    {
        void Log(string message);
    }
}
