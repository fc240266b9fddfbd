/*
 * Localizes resource names. Names of HIPS resources are looked up in the Hips scope, and the
 * literal Any network activity maps to a FirewallSettings string. Anything else, including values
 * that are not strings, is returned unchanged.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using System.Globalization;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class ResourceNameToLocalizedStringConverter : ValueConverterMarkupExtension<ResourceNameToLocalizedStringConverter>
	{
        public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
        {
            string resourceName = value as string;
            if (resourceName == null)
                return value;

            HipsResource hipsRes;
            // Enum.TryParse also accepts numeric strings such as 5, so numeric names are excluded
            // first. The match is case-sensitive, and the parsed value must still pass
            // IsValidValue.
            if (!int.TryParse(resourceName, out _) && Enum.TryParse(resourceName, out hipsRes) && hipsRes.IsValidValue())
            {
                return LocalizedResourcesProvider.GetResourceString(resourceName, "Hips");
            }

            switch(resourceName)
            { 
                case "Any network activity":
                    return LocalizedResourcesProvider.GetResourceString("AnyNetworkActivity", "FirewallSettings");
                default:
                    return resourceName;
            }
        }
	}
}
