namespace NorveVia.UI.Core.Browser.Services.BrowserSiteInvoker
{
    using System.Reflection;

    /// <summary>
    /// Calls a method of a target object by the name of the method given.
    /// </summary>
    public interface IDuckInvoker
    {
        /// <summary>
        /// Calls the target's method named as <paramref name="method"/> with the parameters as given.
        /// </summary>
        object Invoke(MethodBase method, params object[] parameters);

        /// <summary>
        /// Calls the target's method named as <paramref name="methodBase"/>, passing argument proxies
        /// as proxies of the parameter types and copying out-arguments back.
        /// </summary>
        object InvokeWithProxy(MethodBase methodBase, params object[] args);
    }
}
