/*
 * Selects which document counter is meant: the total or the empty count.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;

public enum DocumentCounterType
{
    Total,
    Empty
}
