/*
 * Selects, from a product-specific settings element, the one product child whose type attribute
 * matches a requested product type, and exposes that child's optional sub-sections. TryRead parses
 * the type of every product element, traces the full list, and wraps the match in a new instance.
 * The private constructor then captures the parameters, excludedFeatures, supportWindow, layout
 * and passwordAreas children, so callers act only on the sections that are present.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Rebranding
{
    public sealed class ProductRebrandingXmlConfiguration
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Customization);

        /// <summary>
        /// Each child is held as an Option, so a product element that lacks a section simply yields
        /// an empty value for it.
        /// </summary>
        private ProductRebrandingXmlConfiguration(XElement productRebrandingXml)
        {
            ParametersSection = productRebrandingXml.OptionalElement("parameters");
            ExcludedProductFeaturesSection = productRebrandingXml.OptionalElement("excludedFeatures");
            SupportWindowSection = productRebrandingXml.OptionalElement("supportWindow");
            LayoutSection = productRebrandingXml.OptionalElement("layout");
            PasswordAreasSection = productRebrandingXml.OptionalElement("passwordAreas");
        }

        public Option<XElement> ParametersSection { get; private set; }

        public Option<XElement> ExcludedProductFeaturesSection { get; private set; }

        public Option<XElement> SupportWindowSection { get; private set; }

        public Option<XElement> LayoutSection { get; private set; }

        public Option<XElement> PasswordAreasSection { get; private set; }

        public static Option<ProductRebrandingXmlConfiguration> TryRead(XElement productSpecificSettingsSection, ProductType productType)
        {
            Guard.ArgumentIsNotNull(productSpecificSettingsSection, null, nameof(productSpecificSettingsSection));

            // Every product element's type is parsed up front, so the trace below can list all
            // configured products and not just the requested one.
            var products = productSpecificSettingsSection.Elements("product")
                .Select(productElement => new Tuple<ProductType, XElement>(ParseProductType(productElement), productElement))
                .ToList();

            Tracer.TraceInformation($"Settings defined for products: {string.Join(", ", products.Select(o => o.Item1))}");

            // SingleOrDefault throws InvalidOperationException when two product elements carry the
            // same type. With types A and B configured, asking for B returns B's element and
            // asking for C yields null.
            var productSettings = products
                .Where(o => o.Item1 == productType)
                .Select(o => o.Item2)
                .SingleOrDefault();

            // A missing match is traced and turned into an empty Option, so callers can skip
            // product-specific handling without a null check.
            if (productSettings == null)
            {
                Tracer.TraceInformation($"There are no settings for product {productType}");
                return Option.None<ProductRebrandingXmlConfiguration>();
            }

            return Option.FromReference(new ProductRebrandingXmlConfiguration(productSettings));
        }

        private static ProductType ParseProductType(XElement productElement)
        {
            return productElement.ParseEnumAttribute<ProductType>("type");
        }
    }
}
