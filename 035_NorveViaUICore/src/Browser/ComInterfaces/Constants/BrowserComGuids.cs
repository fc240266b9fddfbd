namespace NorveVia.UI.Core.Browser.ComInterfaces.Constants
{
    using System;

    /// <summary>
    /// The interface and service ids the browser site answers (urlmon.h).
    /// </summary>
    public static class BrowserComGuids
    {
        public static readonly Guid HttpSecurity = new Guid("79EAC9D7-BAFA-11CE-8C82-00AA004BA90B");

        public static readonly Guid WindowForBindingUi = new Guid("79EAC9D5-BAFA-11CE-8C82-00AA004BA90B");

        /// <summary>
        /// IID_IInternetSecurityManager, which is also the service id SID_SInternetSecurityManager.
        /// </summary>
        public static readonly Guid InternetSecurityManager = new Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B");
    }
}
