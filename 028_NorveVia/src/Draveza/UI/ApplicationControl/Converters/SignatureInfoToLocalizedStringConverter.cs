/*
 * Gives the signer name for signed modules and a localized Not signed text otherwise. Null or
 * SignatureInfo.Unknown gives UnsetValue, which ApplicationTreeItemToLocalizedSignatureConverter
 * passes on as its own result.
 */
using System;
using System.Globalization;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class SignatureInfoToLocalizedStringConverter : ValueConverterMarkupExtension<SignatureInfoToLocalizedStringConverter>
	{
        public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
        {
			var si = value as SignatureInfo;
			if (si == null || si == SignatureInfo.Unknown)
			{
                return System.Windows.DependencyProperty.UnsetValue;
			}

            return si.IsSigned ? si.SignerName : LocalizedResourcesProvider.GetResourceString("NotSigned", "ApplicationManager");
        }
	}
}
