using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings
{
    /// <summary>
    /// Represents a markup extension to load a localized string resource. On a dependency property
    /// whose parameters are bound, the value is a binding that follows the parameters; elsewhere
    /// it is the string, with the parameters' current values.
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class LocExtension : BaseLocalizationMarkupExtension
    {
        public LocExtension() : base(string.Empty)
        {
        }

        public LocExtension(string key) : base(key)
        {
        }

        public LocExtension(string key, string scope) : base(key)
        {
            Scope = scope;
        }

        public LocParameterCollection Params { get; set; }

        /// <summary>
        /// A single parameter: sets <see cref="Params"/> to a collection of it alone.
        /// </summary>
        public LocParameter Param
        {
            get => Params?.FirstOrDefault();
            set => Params = value == null ? null : new LocParameterCollection { value };
        }

        public LocOption Option { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            var metadata = new MetadataItem(Key, Scope);
            if (Params == null || Params.Count == 0 || target?.TargetObject is not DependencyObject || target.TargetProperty is not DependencyProperty)
            {
                if (target?.TargetObject is DependencyObject element && target.TargetProperty is DependencyProperty property)
                {
                    MetadataHelper.SetPropertyMetadata(element, property, metadata);
                }

                return ProvideValueSafe();
            }

            // The first binding only carries the metadata; the parameters follow it.
            var binding = new MultiBinding { Converter = new ParamsConverter(this), Mode = BindingMode.OneWay };
            binding.Bindings.Add(new Binding { Source = metadata, Mode = BindingMode.OneTime });
            foreach (var parameter in Params)
            {
                binding.Bindings.Add(parameter.ParamSource ?? new Binding { Source = null });
            }

            return binding.ProvideValue(serviceProvider);
        }

        /// <summary>
        /// The string with the parameters' current values, outside of any binding target.
        /// </summary>
        public string ProvideConstantStringValue() => ProvideValueSafe() as string;

        protected override object ProvideValue() =>
            GetString(Params?.ToDictionary(p => p.ParamName, p => BindingEvaluator.Evaluate(p.ParamSource), StringComparer.OrdinalIgnoreCase));

        private string GetString(IDictionary<string, object> parameters)
        {
            var localizer = ProvideLocalizer<IStringLocalizer>();
            var option = Option?.LocalizerOption;
            if (parameters == null || parameters.Count == 0)
            {
                return localizer.GetString(Key, option);
            }

            if (Params?.IgnoreUnsetParameters == true)
            {
                parameters = parameters.Where(p => p.Value != null).ToDictionary(p => p.Key, p => p.Value);
            }

            return localizer.GetString(Key, parameters, option);
        }

        private sealed class ParamsConverter : IMultiValueConverter
        {
            private readonly LocExtension _owner;

            public ParamsConverter(LocExtension owner)
            {
                _owner = owner;
            }

            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (var i = 0; i < _owner.Params.Count && i + 1 < values.Length; i++)
                {
                    var value = values[i + 1];
                    parameters[_owner.Params[i].ParamName] = value == DependencyProperty.UnsetValue ? null : value;
                }

                return _owner.GetString(parameters);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }
}
