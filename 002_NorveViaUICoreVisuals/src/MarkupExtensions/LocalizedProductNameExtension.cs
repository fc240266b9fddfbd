/*
 * Supplies the localized product name to XAML. The name comes from the service locator on first
 * use and is then cached for the whole process, so later changes are not seen.
 */
using System;
using System.Windows.Markup;

using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

public sealed class LocalizedProductNameExtension : MarkupExtension
{
    private static readonly Lazy<string> _productName = new(GetProductName);

    public override object ProvideValue(IServiceProvider serviceProvider) => _productName.Value;

    private static string GetProductName() => ServiceLocator.GetService<ILocalizedProductNameProvider>().GetProductName();
}
