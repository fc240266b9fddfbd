/*
 * Marketplace content kinds with explicit values: Default is 0, Custom is 1.
 */
namespace NorveVia.Kis.UI.Services.Marketplace;

public enum ContentType
{
    Default = 0,
    Custom = 1
}
