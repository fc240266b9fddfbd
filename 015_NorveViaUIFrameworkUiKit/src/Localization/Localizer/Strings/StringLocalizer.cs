using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// The strings of one scope, read from the scope's resource when first asked; keys the scope
    /// lacks are asked of the fallback localizer. A key found in neither goes to the exception
    /// policy and reads as the key itself.
    /// </summary>
    public class StringLocalizer : LocalizerBase, IStringLocalizer
    {
        private readonly IStringLocalizer _fallback;
        private Lazy<IScopeDictionary> _strings;

        public StringLocalizer(LocalizerParameters parameters, IStringLocalizer fallback = null) : base(parameters)
        {
            _fallback = fallback;
            _strings = new Lazy<IScopeDictionary>(Load);
        }

        public override bool ContainsKey(string key) =>
            key != null && (_strings.Value.ContainsKey(key) || _fallback?.ContainsKey(key) == true);

        public override IList<string> GetKeys() => _strings.Value.Keys.ToList();

        public override void ResetCache() => _strings = new Lazy<IScopeDictionary>(Load);

        public string GetString(string key, IStringLocalizerOption option = null) =>
            GetString(key, StringParamResolver.Empty, option);

        public string GetString(string key, IDictionary<string, object> parameters, IStringLocalizerOption option = null) =>
            GetString(key, new StringParamResolver(parameters), option);

        public string GetString(string key, IStringParamResolver paramResolver, IStringLocalizerOption option)
        {
            string value;
            if (key != null && _strings.Value.TryGetValue(key, out var expression))
            {
                value = expression.Evaluate((paramResolver ?? StringParamResolver.Empty).Resolve, Parameters.CultureInfo);
            }
            else if (key != null && _fallback?.ContainsKey(key) == true)
            {
                return _fallback.GetString(key, paramResolver, option);
            }
            else
            {
                value = OnFailure(new LocException($"The '{key}' key not found in scope '{ScopeInfo.Scope}'"), $"Missing string {ScopeInfo.Scope}.{key}", key);
            }

            return option != null ? option.Apply(value) : value;
        }

        private IScopeDictionary Load()
        {
            var uri = Parameters.FindScopeResource();
            if (uri == null)
            {
                return OnFailure<IScopeDictionary>(new LocException($"The strings of scope '{ScopeInfo.Scope}' not found"), $"Missing scope {ScopeInfo.Scope}", ScopeDictionary.Empty);
            }

            using var reader = new StreamReader(Parameters.ResourceProvider.Open(uri));
            return ScopeDictionaryBuilder.BuildScope(reader.ReadToEnd(), Parameters.CultureInfo, uri.ToString());
        }
    }
}
