/*
 * Picks a data template by the runtime type of the bound item: ProtectionGroupViewModel gets
 * ComponentGroupTemplate, GetPremiumGroupViewModel gets GetPremiumGroupTemplate, and any other
 * item falls back to the base selector. Both templates are assigned through properties, and one
 * left unset yields null.
 */
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Protection.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Protection.Converters
{
    public sealed class GroupSelector : DataTemplateSelector
    {
        public DataTemplate GetPremiumGroupTemplate { get; set; }
        public DataTemplate ComponentGroupTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return item switch
            {
                ProtectionGroupViewModel => ComponentGroupTemplate,
                GetPremiumGroupViewModel => GetPremiumGroupTemplate,
                _ => base.SelectTemplate(item, container)
            };
        }
    }
}
