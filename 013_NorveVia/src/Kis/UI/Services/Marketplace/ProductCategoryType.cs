/*
 * Marketplace category kinds with explicit values: All is 0, Custom 1.
 */
namespace NorveVia.Kis.UI.Services.Marketplace;

public enum ProductCategoryType
{
    All = 0,
    Custom = 1
}
