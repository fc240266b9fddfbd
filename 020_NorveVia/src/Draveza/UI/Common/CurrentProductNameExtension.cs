/*
 * Supplies the product name to XAML, choosing the form of the value from the target property. A
 * property of type Binding gets a one-way Binding whose source is the name. A dependency property
 * gets the value that Binding provides for it. Any other target gets the name string itself. The
 * name comes from a product name provider that is looked up once and shared by all instances.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using NorveVia.Kis.UI.Common;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Common
{
    public sealed class CurrentProductNameExtension : MarkupExtension
    {
        public ProductNameSettings NameType { get; set; } = ProductNameSettings.Default;

        public CurrentProductNameExtension()
        {
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Without a service provider or target information there is nothing to inspect, so the
            // extension returns itself.
            if (serviceProvider == null)
            {
                return this;
            }

            var service = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            if (service == null)
            {
                return this;
            }

            switch (service.TargetProperty)
            {
                case PropertyInfo propertyInfo when propertyInfo.PropertyType == typeof(Binding):
                    return MakeBinding();
                case DependencyProperty _:
                    return MakeBinding().ProvideValue(serviceProvider);
            }

            return GetName();
        }

        private Binding MakeBinding()
        {
            var binding = new Binding();

            // The name is read once here, so the binding's source is a fixed string and does not
            // follow later changes to NameType.
            binding.Source = GetName();
            binding.Mode = BindingMode.OneWay;

            return binding;
        }

        /// <summary>
        /// Lazy delays the service lookup until a name is first requested, so the provider does not
        /// have to be registered when the class loads.
        /// </summary>
        private static readonly Lazy<IProductNameProvider> _provider = new Lazy<IProductNameProvider>(ServiceLocator.GetService<IProductNameProvider>);

        private string GetName(ProductNameSettings nameType)
        {
            return _provider.Value.GetProductName(nameType);
        }

        private string GetName()
        {
            return GetName(NameType);
        }
    }
}
