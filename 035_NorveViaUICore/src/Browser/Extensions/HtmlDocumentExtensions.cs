/*
 * Extension methods on a WinForms HtmlDocument that classify what the browser is showing and run
 * script in it. GetDocumentConnectionState treats any page with the internal res scheme as a
 * failure. It then tells a certificate or TLS error page apart from a plain offline page, using
 * the URL path or the body class. The script helpers reject a null or empty name or script with a
 * warning and a null result instead of calling into the document.
 */
namespace NorveVia.UI.Core.Browser.Extensions
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using global::NorveVia.UI.Core.Browser.Services.StatusCodes;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;

    public static class HtmlDocumentExtensions
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private const string BlankPageScheme = "about";

        private const string InternalResource = "res";

        private static string[] certErrorHtml = { "/invalidcert.htm", "/tlserror.htm", "/tlserror_IM.htm" };

        public static WebConnection GetDocumentConnectionState(this HtmlDocument document)
        {
            Guard.ArgumentIsNotNull(document);

            if (document.IsInternalResource())
            {
                // A res page is Unsecured if its path matches one of the certificate error pages
                // or its body class is securityError, compared without regard to case; any other
                // res page counts as NoInternet.
                return document.IsSecurityProblem() ? WebConnection.Unsecured : WebConnection.NoInternet;
            }

            // A null Url or any other scheme, such as http or the about scheme of about:blank, is
            // reported as Connected.
            return WebConnection.Connected;
        }

        /// <summary>
        /// Вызывает скрипт по имени
        /// </summary>
        /// <param name="document"> Документ</param>
        /// <param name="scriptName"> Название метода скрипта</param>
        /// <returns>Результат</returns>
        public static object InvokeScriptName(this HtmlDocument document, string scriptName)
        {
            Guard.ArgumentIsNotNull(document);

            if (string.IsNullOrEmpty(scriptName))
            {
                Trace.TraceWarning("Func name is missed.");
                return null;
            }

            return document.InvokeScript(scriptName);
        }

        /// <summary>
        /// Выполняет скриптовую строку
        /// </summary>
        /// <param name="document"> Документ</param>
        /// <param name="script"> Скрипт</param>
        /// <returns>Результат</returns>
        public static object EvaluateScript(this HtmlDocument document, string script)
        {
            Guard.ArgumentIsNotNull(document);

            if (string.IsNullOrEmpty(script))
            {
                Trace.TraceWarning("Empty script. Not executed.");
                return null;
            }

            // Calls the page's global eval with the whole script as its only argument, so the
            // result is whatever eval returns for that script.
            return document.InvokeScript("eval", new object[] { script });
        }

        public static bool IsInternalPage(this HtmlDocument document)
        {
            Guard.ArgumentIsNotNull(document);

            // Unlike the private IsInternalResource check, this comparison is case-sensitive, and
            // a null Url yields false.
            return document.Url?.Scheme == InternalResource;
        }

        private static bool IsSecurityProblem(this HtmlDocument document)
        {
            if (document.Url != null
                && certErrorHtml.Any(
                    htm => string.Compare(document.Url.LocalPath, htm, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                return true;
            }

            var className = document.Body?.GetAttribute("className");
            Trace.TraceInformation($"Document class: {className}");

            return string.Compare(className, "securityError", StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        private static bool IsInternalResource(this HtmlDocument document)
        {
            return document.Url != null
                && document.Url.Scheme.Equals(InternalResource, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
