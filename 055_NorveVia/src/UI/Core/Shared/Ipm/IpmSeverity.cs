/*
 * uint-backed; Unknown is zero, and the nonzero values run from Critical at 1 to Information at 3.
 */
namespace NorveVia.UI.Core.Shared.Ipm
{
    public enum IpmSeverity : uint
    {
        Unknown = 0,
        Critical = 1,
        Important = 2,
        Information = 3,
    }
}
