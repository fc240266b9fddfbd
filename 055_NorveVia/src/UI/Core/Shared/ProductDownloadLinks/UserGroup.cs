/*
 * Explicit values; AllUsers is zero, so it is the default.
 */
namespace NorveVia.UI.Core.Shared.ProductDownloadLinks
{
    public enum UserGroup
    {
        AllUsers = 0,
        UaPlUsers = 1
    }
}
