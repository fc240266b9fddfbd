using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// Resolves parameters from a dictionary of lazy values, one named value or a callback. Names
    /// are matched without regard to case.
    /// </summary>
    public sealed class StringParamResolver : IStringParamResolver
    {
        private readonly Func<string, object> _resolve;

        public static StringParamResolver Empty { get; } = new StringParamResolver(_ => null);

        public StringParamResolver(Func<string, object> resolve)
        {
            _resolve = resolve ?? (_ => null);
        }

        public StringParamResolver(IDictionary<string, Lazy<object>> parameters)
        {
            var map = parameters == null
                ? new Dictionary<string, Lazy<object>>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, Lazy<object>>(parameters, StringComparer.OrdinalIgnoreCase);
            _resolve = name => map.TryGetValue(name, out var value) ? value?.Value : null;
        }

        public StringParamResolver(IDictionary<string, object> parameters)
        {
            var map = parameters == null
                ? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);
            _resolve = name => map.TryGetValue(name, out var value) ? value : null;
        }

        public StringParamResolver(string paramName, object paramValue)
        {
            _resolve = name => string.Equals(name, paramName, StringComparison.OrdinalIgnoreCase) ? paramValue : null;
        }

        public object Resolve(string paramName) => _resolve(paramName);
    }
}
