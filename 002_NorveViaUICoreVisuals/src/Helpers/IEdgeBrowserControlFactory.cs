/*
 * Contract for building browser controls; the parameterless Create passes a null configuration.
 */
using NorveVia.UI.Core.Browser;

namespace NorveVia.UI.Core.Visuals.Helpers
{
    public interface IEdgeBrowserControlFactory
    {
        EdgeBrowserControl Create(EdgeBrowserConfiguration configuration);
        public EdgeBrowserControl Create() => Create(configuration: null);
    }
}
