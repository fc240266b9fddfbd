/*
 * Names two upgrade kinds: reinstalling components or reinstalling the product.
 */
namespace NorveVia.UI.Common.Services;

public enum ProductUpgradeType
{
	ReinstallComponents,
	ReinstallProduct
}
