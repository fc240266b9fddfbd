namespace NorveVia.Kis.UI.Licensing.Converters
{
	using System.Windows;
	using NorveVia.Kis.UI.Licensing.Enums;
	using NorveVia.Kis.UI.Licensing.ViewModel.Actions;
	using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
	using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

	public sealed class LicenseActionContentConverter : ResourceConverterExtension
	{
		private readonly LocFromEnumExtension _myDaldarioActionsProvider = new LocFromEnumExtension
		{
			Prefix = "MyDaldarioLicenseAction_",
			Scope = "Account"
		};

		private readonly LocFromEnumExtension _licenseActionsProvider = new LocFromEnumExtension
		{
			Prefix = "LicenseAction_",
			Scope = "Account"
		};

		/// <summary>
		/// The text is chosen in this order: non-action input gives UnsetValue, then a custom name
		/// used verbatim, then a MyDaldario-specific key, then the generic LicenseAction_ key by
		/// Type.
		/// </summary>
		protected override object Convert( object key )
		{
			if ( !( key is BaseLicenseActionViewModel licenseActionViewModel ) )
			{
				return DependencyProperty.UnsetValue;
			}

			var name = ( licenseActionViewModel as BaseCustomizableLicenseActionViewModel )?.CustomName;
			if ( !string.IsNullOrEmpty( name ) )
			{
				return LocConstExtension.FromString( name );
			}

			// A MyDaldario action without a type falls through to the generic LicenseAction_
			// resource.
			if ( licenseActionViewModel is ShowMyDaldarioLicenseActionViewModel myDaldarioActionViewModel
				 && myDaldarioActionViewModel.ShowMyDaldarioActionType.HasValue )
			{
				return this._myDaldarioActionsProvider.GetResource( myDaldarioActionViewModel.ShowMyDaldarioActionType );
			}

			return this._licenseActionsProvider.GetResource( licenseActionViewModel.Type );
		}
	}
}
