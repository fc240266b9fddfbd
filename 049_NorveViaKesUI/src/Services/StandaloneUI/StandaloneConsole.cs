/*
 * Reads two values under the product environment path through an injected registry, once at
 * construction, and exposes them as fixed properties. Extension methods then classify the
 * resulting edition. A non-string edition value falls back to Kes, while an unrecognised edition
 * string throws.
 */
#region Using Directives

using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Services;
#endregion

namespace NorveVia.Kes.UI.Services.StandaloneUI
{
    public static class ProductEditionExtensions
    {
        /// <summary>
        /// Kics and Kess both give false; any value outside the three declared members, such as a
        /// cast integer, throws UnexpectedValueException.
        /// </summary>
        public static bool IsKes(this ProductEdition edition)
        {
            return edition switch
            {
                ProductEdition.Kes => true,
                ProductEdition.Kics or ProductEdition.Kess => false,
                _ => throw new UnexpectedValueException(edition)
            };
        }

        public static bool IsNotKes(this ProductEdition edition)
        {
            return !edition.IsKes();
        }
    }

    public sealed class StandaloneConsole : IStandaloneConsole
    {
        private readonly IRegistry _registry;

        public StandaloneConsole(IRegistry registry)
        {
            // The registry is stored before the two reads below because both helpers use it; the
            // reads run only here, so later changes to the stored values are not seen.
            _registry = registry.EnsureArgumentIsNotNull();

            IsStandaloneConsole = IsConsole();
            ProductEdition = GetProductEdition();
        }

        public bool IsStandaloneConsole { get; }

        public ProductEdition ProductEdition { get; }

        private bool IsConsole()
        {
            // True only for a string that parses as the integer 1, so a non-string value, "0" or
            // text like "yes" give false; " 1" still passes because int.TryParse accepts
            // surrounding whitespace.
            return _registry.GetValue(
                           Constants.ProductEnvironmentRegistryPath,
                           "IsStandaloneConsole") is string strValue &&
                   int.TryParse(strValue, out int intValue) &&
                   intValue == 1;
        }

        private ProductEdition GetProductEdition()
        {
            // Matching is case-sensitive, so "kes" throws rather than mapping to Kes, whereas a
            // value that is not a string at all quietly defaults to Kes.
            return _registry.GetValue(Constants.ProductEnvironmentRegistryPath, "ProductEdition") is string strValue
                       ? strValue switch
                       {
                           "KES" => ProductEdition.Kes,
                           "KICS" => ProductEdition.Kics,
                           "KESS" => ProductEdition.Kess,
                           _ => throw new UnexpectedValueException(strValue)
                       }
                       : ProductEdition.Kes;
        }
    }
}
