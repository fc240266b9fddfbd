/*
 * Two product name constants, each string equal to its field's name.
 */
namespace NorveVia.UI.Core.AutoTests
{
    public static class ProductName
    {
        public const string Kis = "Kis";
        
        public const string Ksde = "Ksde";
    }
}
