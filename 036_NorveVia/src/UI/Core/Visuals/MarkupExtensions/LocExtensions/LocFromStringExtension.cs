/*
 * Turns a resource key into a constant localization extension. A null key yields
 * DependencyProperty.UnsetValue; any other key's ToString text becomes the fixed value.
 */
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using System.Windows;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    public sealed class LocFromStringExtension : ResFromSourceExtension
    {
        public override object GetResource( object key )
        {
            return key == null ? DependencyProperty.UnsetValue : LocConstExtension.FromString( key.ToString() );
        }
    }
}
