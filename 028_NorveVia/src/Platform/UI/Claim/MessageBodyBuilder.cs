/*
 * Fills a text template by replacing each registered macro tag with its value. A null or empty
 * value is replaced by the default macro text instead.
 */
namespace NorveVia.Platform.UI.Claim
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    public sealed class MessageBodyBuilder
    {
        private readonly string _template;

        private readonly string _defaultMacro;

        private readonly Dictionary<string, string> _macroses = new();

        public MessageBodyBuilder(string template, string defaultMacro)
        {
            _template = template;
            _defaultMacro = defaultMacro;
        }

        public MessageBodyBuilder AddMacro(string macroTag, string value)
        {
            // Registering a tag again overwrites its earlier value. The builder is returned so
            // calls can be chained.
            _macroses[macroTag] = value;
            return this;
        }

        public string Build()
        {
            var body = _template;
            // Replacements run one after another on the growing body, so text put in by one value
            // can itself be matched by a later tag. Example: template "Hi %N%", %N% set to "" and
            // default "-" gives "Hi -".
            foreach (var macro in _macroses)
            {
                var value = macro.Value;
                if (string.IsNullOrEmpty(value))
                {
                    value = _defaultMacro;
                }

                body = body.Replace(macro.Key, value);
            }

            return body;
        }
    }
}
