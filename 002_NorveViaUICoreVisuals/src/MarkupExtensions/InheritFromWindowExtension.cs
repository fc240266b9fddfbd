/*
 * Makes a FrameworkElement's property follow the same property on its containing Window, through a
 * one-way binding created when the element loads.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

public class InheritFromWindowExtension : MarkupExtension
{
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        if (serviceProvider.GetService(typeof(IProvideValueTarget)) is not IProvideValueTarget provider)
            return DependencyProperty.UnsetValue;

        if (provider.TargetObject is FrameworkElement element && provider.TargetProperty is DependencyProperty property)
        {
            // The window is only known after loading. The handler stays attached, so every Loaded
            // event binds again to whichever window holds the element then.
            element.Loaded += (_, _) =>
                              {
                                  var window = Window.GetWindow(element);
                                  var binding = new Binding
                                                {
                                                    Source = window,
                                                    Mode = BindingMode.OneWay,
                                                    Path = new PropertyPath(property),
                                                };

                                  _ = BindingOperations.SetBinding(element, property, binding);
                              };
        }

        // UnsetValue in every case keeps the property at its default until the Loaded handler
        // binds it.
        return DependencyProperty.UnsetValue;
    }
}
