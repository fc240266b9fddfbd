/*
 * Product kinds numbered from zero in declaration order, so reordering members changes their
 * stored numeric values.
 */
namespace NorveVia.UI.Platform.Ipm.Services
{
    public enum IpmProductType
    {
        /// <summary>
        /// Value 0, the default for an unset field.
        /// </summary>
        DaldarioSmallOfficeSecurityForPersonalComputer,
        DaldarioSmallOfficeSecurityForFileServer,
        DaldarioFreeAntiVirus,
        DaldarioAntiVirus,
        DaldarioInternetSecurity,
        DaldarioPure,
        DaldarioSecurity,
        DaldarioAntiRansomwareTool
    }
}
