/*
 * Formats an application view model as its name, adding the file-name chain of its parents and
 * itself when it has parents. For example, name Foo with parents a.exe and b.exe and own file
 * c.exe gives Foo (a.exe > b.exe > c.exe). A model without parents yields just the name, and
 * anything that is not an ApplicationInfoViewModel yields UnsetValue.
 */
using System;
using System.Globalization;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class ApplicationInfoViewModelToNameConverter : ValueConverterMarkupExtension<ApplicationInfoViewModelToNameConverter>
	{
        public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
		{
			var appInfoViewModel = value as ApplicationInfoViewModel;

            return appInfoViewModel != null
				? (appInfoViewModel.Parents.Any()
					? appInfoViewModel.ApplicationName + " (" + string.Join(" > ", appInfoViewModel.Parents.Concat(new[] { appInfoViewModel }).Select(parent => parent.FileName)) + ")"
					: appInfoViewModel.ApplicationName)
				: System.Windows.DependencyProperty.UnsetValue;
		}
	}
}
