/*
 * Returns a product name for a tier, and outputs whether the tier is supported.
 */
using NorveVia.Kis.UI.Common;

namespace NorveVia.Kis.UI.Common;

public interface IProductNameForTierProvider
{
  string GetProductName(ProductNameSettings settings, uint tier, out bool isTierSupported);
}
