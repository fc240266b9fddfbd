/*
 * Environment choice; values are explicit and uint-backed, so reordering members keeps their
 * numbers.
 */
namespace NorveVia.Ksde.UI.Ucp.Service
{
    public enum UcpInitializationType : uint
    {
        Prod = 0,
        Beta = 1,
        Demo = 2
    }
}
