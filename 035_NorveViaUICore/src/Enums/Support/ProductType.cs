/*
 * Product kinds numbered in order from 0; Unknown is the default value.
 */
namespace NorveVia.UI.Core.Enums.Support;

public enum ProductType
{
    Unknown,
    LANROTOR,
    KSDE,
    ZENNONIX,
    KES,
}
