/*
 * Supplies JavaScript for the browser: the shared function library read from an embedded resource,
 * and call expressions for functions in that library.
 */
namespace  NorveVia.UI.Core.Browser.Scripts {
    using System.IO;
    using System.Reflection;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Helper class for keeping common JavaScript functions.
    /// </summary>
    public static class CommonScripts {

        public static string GetCommonScriptsFunctionsAsJs() {
            var executingAssembly = Assembly.GetExecutingAssembly();
            string resourceName = "NorveVia.UI.Core.Browser.Scripts.Common.js";

            // GetManifestResourceStream returns null for an unknown resource name, which
            // EnsureIsNotNull guards.
            using (var stream = executingAssembly.GetManifestResourceStream(resourceName).EnsureIsNotNull()) 
            using (var reader = new StreamReader(stream)) {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The argument is inserted verbatim, so it must be a JavaScript expression.
        /// </summary>
        public static string getHtmlInputValue(string getElementScript) => "getHtmlInputValue(" + getElementScript + ")";

        public static string getQuery() => "getQuery(document)";
    }
}
