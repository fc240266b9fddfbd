/*
 * Explicit values 0 through 8 keep each member's number independent of member order.
 */
namespace NorveVia.Kis.UI.SalesPitches.Models;

public enum AiTechnologyType
{
    Main = 0,
    Web = 1,
    Apps = 2,
    Files = 3,
    Ksn = 4,
    SafeMoney = 5,
    SafeKids = 6,
    Zalsalio = 7,
    WhoCalls = 8,
}
