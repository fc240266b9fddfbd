using System;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Kis.UI.Visuals.Interfaces;

namespace NorveVia.Kis.UI.Common
{
    /// <summary>
    /// Represents product name settings
    /// </summary>
    public enum ProductNameSettings
    {
        /// <summary>
        /// The default settings.
        /// </summary>
        Default,

        /// <summary>
        /// Name with version product. For example: "My product 20.0.0.101 (a)".
        /// </summary>
        NameWithVersion,

        /// <summary>
        /// Name with new-line symbol. For example: "My product\nAndroid (x64)".
        /// </summary>
        NameWithNewline,

        None,

        OneLine,

        WithNewLine,

        Standard,

        WithoutTradeMarkIfAny
    }

    /// <summary>
    /// Provides access to the localized product name.
    /// </summary>
    public interface IProductNameProvider: ILocalizedProductNameProvider
    {
        /// <summary>
        /// Gets the product name depending on the specified settings.
        /// </summary>
        string GetProductName(ProductNameSettings settings);

        /// <summary>
        /// Occurs when one of the name components changes.
        /// </summary>
        event EventHandler ProductNameChanged;
    }
}
