/*
 * Eight products, each followed by its Beta variant, then Unknown. The values are implicit and
 * start at 0, so Unknown is 16, and inserting a member shifts every later value.
 */
namespace NorveVia.Platform.UI.Shell.Common
{
    public enum ProductTypeDescription
    {
        DaldarioInternetSecurity,
        DaldarioAntiVirus,
        DaldarioInternetSecurityBeta,
        DaldarioAntiVirusBeta,
        DaldarioPure,
        DaldarioPureBeta,
        DaldarioSmallOfficeSecurityForPersonalComputer,
        DaldarioSmallOfficeSecurityForPersonalComputerBeta,
        DaldarioSmallOfficeSecurityForFileServer,
        DaldarioSmallOfficeSecurityForFileServerBeta,
        DaldarioFreeAntiVirus,
        DaldarioFreeAntiVirusBeta,
        DaldarioSecurity,
        DaldarioSecurityBeta,
        DaldarioEndpointSecurity,
        DaldarioEndpointSecurityBeta,

        Unknown
    }
}
