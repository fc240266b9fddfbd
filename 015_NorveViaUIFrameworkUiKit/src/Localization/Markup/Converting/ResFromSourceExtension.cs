using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    /// <summary>
    /// Binds to a source and shows, for each of its values, the resource that
    /// <see cref="GetResource"/> picks for it: a localized string when the resource is a
    /// localization markup extension, the resource itself otherwise. Without a source the binding
    /// reads the data context.
    /// </summary>
    public abstract class ResFromSourceExtension : MarkupExtension, IResourceProvider
    {
        public BindingBase Source { get; set; }

        public abstract object GetResource(object key);

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target?.TargetObject is DependencyObject && target.TargetProperty is DependencyProperty)
            {
                return ProvideBinding(target.TargetObject as DependencyObject).ProvideValue(serviceProvider);
            }

            // Outside a dependency property (in a setter, in code) the binding itself is the value.
            return ProvideBinding(null);
        }

        /// <summary>
        /// The binding to set on a property of target.
        /// </summary>
        public BindingBase ProvideBinding(DependencyObject target)
        {
            var converter = new SourceConverter(this);
            switch (Source)
            {
                case Binding binding:
                    return new Binding
                    {
                        Path = binding.Path,
                        Source = binding.Source,
                        ElementName = binding.ElementName,
                        RelativeSource = binding.RelativeSource,
                        Mode = BindingMode.OneWay,
                        Converter = binding.Converter == null ? converter : new ChainedConverter(binding.Converter, binding.ConverterParameter, converter),
                        FallbackValue = binding.FallbackValue,
                        TargetNullValue = binding.TargetNullValue,
                    };
                case MultiBinding multiBinding:
                    var result = new MultiBinding { Mode = BindingMode.OneWay, Converter = new ChainedMultiConverter(multiBinding.Converter, multiBinding.ConverterParameter, converter) };
                    foreach (var inner in multiBinding.Bindings)
                    {
                        result.Bindings.Add(inner);
                    }

                    return result;
                default:
                    return new Binding { Mode = BindingMode.OneWay, Converter = converter };
            }
        }

        private sealed class SourceConverter : IValueConverter
        {
            private readonly ResFromSourceExtension _owner;

            public SourceConverter(ResFromSourceExtension owner)
            {
                _owner = owner;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                ResourceValue.Provide(_owner.GetResource(value));

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }

        private sealed class ChainedConverter : IValueConverter
        {
            private readonly IValueConverter _first;
            private readonly object _parameter;
            private readonly IValueConverter _second;

            public ChainedConverter(IValueConverter first, object parameter, IValueConverter second)
            {
                _first = first;
                _parameter = parameter;
                _second = second;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                _second.Convert(_first.Convert(value, typeof(object), _parameter, culture), targetType, parameter, culture);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }

        private sealed class ChainedMultiConverter : IMultiValueConverter
        {
            private readonly IMultiValueConverter _first;
            private readonly object _parameter;
            private readonly IValueConverter _second;

            public ChainedMultiConverter(IMultiValueConverter first, object parameter, IValueConverter second)
            {
                _first = first;
                _parameter = parameter;
                _second = second;
            }

            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
                _second.Convert(_first != null ? _first.Convert(values, typeof(object), _parameter, culture) : values, targetType, parameter, culture);

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }
}
