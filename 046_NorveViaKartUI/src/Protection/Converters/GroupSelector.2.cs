/*
 * Picks the data template by view model type: protection groups get ComponentGroupTemplate,
 * get-premium entries get GetPremiumGroupTemplate, and anything else falls to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kart.UI.Protection.ViewModel;

namespace NorveVia.Kart.UI.Protection.Converters;

public sealed class GroupSelector : DataTemplateSelector
{
    /// <summary>
    /// Either template may be left unset, in which case null is returned for matching items.
    /// </summary>
    public DataTemplate? GetPremiumGroupTemplate { get; set; }

    public DataTemplate? ComponentGroupTemplate { get; set; }

    public override DataTemplate? SelectTemplate(object? item, DependencyObject? container) =>
        item switch
        {
            ProtectionGroupViewModel => ComponentGroupTemplate,
            GetPremiumGroupViewModel => GetPremiumGroupTemplate,
            _ => base.SelectTemplate(item, container)
        };
}
