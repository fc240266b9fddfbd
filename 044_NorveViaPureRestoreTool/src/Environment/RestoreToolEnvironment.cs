/*
 * Reads named environment variables through an injected IEnvironment by expanding %Name% strings.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Environment
{
    public sealed class RestoreToolEnvironment
    {
        private readonly IEnvironment _environment;

        public RestoreToolEnvironment(IEnvironment environment)
        {
            _environment = Guard.EnsureArgumentIsNotNull(environment);
        }

        public String Localization
        {
            get { return GetVariable("Localization"); }
        }
 
        public string ProductType
        {
            get { return GetVariable("ProductType"); }
        }
 
        private string GetVariable(string name)
        {
            // If the variable is not set, expansion returns the text unchanged. Getting back
            // "%Localization%" therefore means unset and yields "" rather than the placeholder.
            var str = String.Format("%{0}%", name);
            var value = _environment.ExpandEnvironmentString(str);
            return value == str ? "" : value;
        }
    }
}
