/*
 * Extends the base registrar's rules for describing visual-tree elements: view replacers are
 * excluded, and alert buttons and list box items get their own description parts.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Visuals;
using NorveVia.UI.Core.Visuals.Controls.AlertButton;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.UiKit.Diagnostics;

namespace NorveVia.UI.Core.Visuals.Statistic
{
	[RegisterType(LifetimeType.Singleton, typeof(IDescriptorPartsRegistrar))]
	public class CoreDescriptorPartsRegistrar : DescriptorPartsRegistrar
	{
		public override void RegisterTo( IVisualTreeDescriptorService service )
		{
			// Base rules are registered first so these additions build on them.
			base.RegisterTo( service );
			// Any element implementing IViewReplacer is excluded.
			service.RegisterExclusion( element => element is IViewReplacer );
			// Alert buttons are described by localized content, command binding path and element
			// name.
			service.RegisterParts<AlertButton>(
				element => element.GetLocalizationPart( AlertButton.ContentProperty ),
				element => element.GetBindingPathPart( AlertButton.CommandProperty ),
				element => element.GetElementNamePart() );


			// List box items are described by their DataContext value as Localization, with null
			// passed as the fallback.
			service.AddParts<ListBoxItem>(
				element => element.GetValuePart<Locale.Localization>( FrameworkElement.DataContextProperty, null ) );
		}
	}
}
