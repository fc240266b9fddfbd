namespace NorveVia.UI.Core.Browser.ComObjects
{
    using System;
    using System.Runtime.InteropServices.ComTypes;

    using global::NorveVia.UI.Core.Browser.ComInterfaces;
    using global::NorveVia.UI.Core.Browser.ComInterfaces.Constants;

    /// <summary>
    /// The browser site's security manager. It keeps the security site the engine gives it and
    /// hands every zone, action and policy decision back to the engine's default security manager
    /// (INET_E_DEFAULT_ACTION): no file gives another policy.
    /// </summary>
    public sealed class InternetSecurityManager : IInternetSecurityManager
    {
        private object _securitySite;

        public uint SetSecuritySite(object pSite)
        {
            _securitySite = pSite;
            return (uint)HResult.Ok;
        }

        public uint GetSecuritySite(out object pSite)
        {
            pSite = _securitySite;
            return (uint)HResult.Ok;
        }

        public uint MapUrlToZone(string pwszUrl, out uint pdwZone, uint dwFlags)
        {
            pdwZone = 0;
            return (uint)HResult.DefaultAction;
        }

        public uint GetSecurityId(string pwszUrl, IntPtr pbSecurityId, ref uint pcbSecurityId, UIntPtr dwReserved)
        {
            return (uint)HResult.DefaultAction;
        }

        public uint ProcessUrlAction(string pwszUrl, uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext,
            uint cbContext, uint dwFlags, uint dwReserved)
        {
            return (uint)HResult.DefaultAction;
        }

        public uint QueryCustomPolicy(string pwszUrl, ref Guid guidKey, out IntPtr ppPolicy, out uint pcbPolicy,
            IntPtr pContext, uint cbContext, uint dwReserved)
        {
            ppPolicy = IntPtr.Zero;
            pcbPolicy = 0;
            return (uint)HResult.DefaultAction;
        }

        public uint SetZoneMapping(uint dwZone, string lpszPattern, uint dwFlags)
        {
            return (uint)HResult.DefaultAction;
        }

        public uint GetZoneMappings(uint dwZone, out IEnumString ppenumString, uint dwFlags)
        {
            ppenumString = null;
            return (uint)HResult.DefaultAction;
        }
    }
}
