/*
 * Turns an application tree item into its localized signature text by handing its SignatureInfo to
 * a new SignatureInfoToLocalizedStringConverter on each call, so that converter's null and Unknown
 * handling applies here too; values that are not an ApplicationViewModel give UnsetValue.
 */
using System;
using System.Globalization;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class ApplicationTreeItemToLocalizedSignatureConverter : ValueConverterMarkupExtension<ApplicationTreeItemToLocalizedSignatureConverter>
	{
        public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
        {
			var appVm = value as ApplicationViewModel;

            return appVm != null
                ? new SignatureInfoToLocalizedStringConverter().Convert(appVm.SignatureInfo, targetType, parameter, culture)
                : System.Windows.DependencyProperty.UnsetValue;
        }
	}
}
