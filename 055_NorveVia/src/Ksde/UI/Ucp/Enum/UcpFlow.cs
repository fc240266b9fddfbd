/*
 * Two login flows; Default is zero, so an unset field means Default.
 */
using System;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpFlow
    {
        Default,
        SSO
    }
}
