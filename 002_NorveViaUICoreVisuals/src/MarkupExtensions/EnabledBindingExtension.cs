/*
 * Binds a target property like an ordinary Binding and also gates the element's enabled state with
 * a per-property policy read from the DataContext. ProvideValue returns the plain binding built
 * from the extension's settings. On a dependency-property target it also parks the policy path in
 * a private attached property, bound OneTime to the element itself. When that attached value
 * changes from its default true, the callback moves the policy path onto the enabled property and
 * wraps any existing binding there in a MultiBinding where a false policy wins. It then clears the
 * intermediate binding, and an attached flag keeps this rewiring to a single run per element.
 */
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
///     Связывает свойство IsEnabled для target объекта для заданного property-bindable объекта.
///     Также фиксирует свойство IsEnabled в поданном значениии, синхронно с присвоением к IsEnabled,
///     созданному по этому пути.
/// </summary>
public sealed class EnabledBindingExtension : MarkupExtension
{
    /// <summary>
    /// nameof yields the field's name, so the default indexer name in the policy path is
    /// "IsEnabledProperty".
    /// </summary>
    public const string DefaultIsEnabledPropertyName = nameof(UIElement.IsEnabledProperty);

    /// <summary>
    ///     Значение, используемое привязкой, если источник не может вернуть значение.
    ///     Значение по умолчанию — <see cref="DependencyProperty.UnsetValue" />.
    /// </summary>
    public object FallbackValue { get; set; } = DependencyProperty.UnsetValue;

    /// <summary>
    /// Holds the policy value during setup. Its default is true, so the change callback runs only
    /// once the OneTime policy binding resolves to something other than true; a true policy leaves
    /// the enabled property as it is.
    /// </summary>
    private static readonly DependencyProperty IntermediateEnabledByPolicyProperty =
        DependencyProperty.RegisterAttached(
            "IntermediateEnabledByPolicy",
            typeof(bool),
            typeof(EnabledBindingExtension),
            new PropertyMetadata(true, OnLockPropertyByPolicy)
        );

    /// <summary>
    /// Per-element flag, set by the callback, so the enabled property is rewired at most once, even
    /// when clearing the intermediate binding raises the callback again.
    /// </summary>
    private static readonly DependencyProperty PolicyBindingConfiguredProperty =
        DependencyProperty.RegisterAttached("PolicyBindingConfigured", typeof(bool), typeof(EnabledBindingExtension), new PropertyMetadata(false));

    /// <summary>
    /// Remembers on each element which dependency property receives the composed policy binding.
    /// The metadata default is IsEnabled.
    /// </summary>
    private static readonly DependencyProperty TargetEnabledPropertyProperty =
        DependencyProperty.RegisterAttached(
            nameof(TargetEnabledProperty),
            typeof(DependencyProperty),
            typeof(EnabledBindingExtension),
            new PropertyMetadata(UIElement.IsEnabledProperty)
        );

    public EnabledBindingExtension()
    {
    }

    public EnabledBindingExtension(PropertyPath path) => Path = path;

    // Путь к связываемому свойству.
    public PropertyPath Path { get; set; }

    /// <summary>
    ///     Converter
    /// </summary>
    [DefaultValue("")]
    public IValueConverter Converter { get; set; }

    /// <summary>
    ///     The culture information that the converter uses
    /// </summary>
    [DefaultValue("")]
    [TypeConverter(typeof(CultureInfoIetfLanguageTagConverter))]
    public CultureInfo ConverterCulture { get; set; }


    /// <summary>
    ///     Converter Parameter
    /// </summary>
    [DefaultValue("")]
    public object ConverterParameter { get; set; }

    /// <summary>
    ///     Поведение по умолчанию => OneWay когда привязка есть к элементу пользовательского интерфейса, во всех остальных
    ///     случаях OneTime
    /// </summary>
    [DefaultValue(BindingMode.Default)]
    public BindingMode Mode { get; set; }

    /// <summary>
    ///     указывает, что-то делать, когда onSourceUpdate окажется полезным или нет
    /// </summary>
    [DefaultValue(false)]
    public bool NotifyOnSourceUpdated { get; set; }

    /// <summary>
    ///     указывает, что если свойство TargetUpdated оказывается полезным или нет
    /// </summary>
    [DefaultValue(false)]
    public bool NotifyOnTargetUpdated { get; set; }

    /// <summary>
    ///     указывает, что-то делать, когда срабатывает валидация или нет
    /// </summary>
    [DefaultValue(false)]
    public bool NotifyOnValidationError { get; set; }

    /// <summary>
    ///     фильтр исключений при обновлении
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UpdateSourceExceptionFilterCallback UpdateSourceExceptionFilter { get; set; }

    /// <summary>
    ///     определяет значение, которое может принимать свойство Binding.UpdateSourceTrigger
    /// </summary>
    public UpdateSourceTrigger UpdateSourceTrigger { get; set; }

    /// <summary>
    ///     верифицировать привязку на ошибку данных или нет
    /// </summary>
    [DefaultValue(false)]
    public bool ValidatesOnDataErrors { get; set; }

    /// <summary>
    ///     верифицировать привязку на исключения
    /// </summary>
    [DefaultValue(false)]
    public bool ValidatesOnExceptions { get; set; }

    /// <summary>
    ///     свойство RelativeSource
    /// </summary>
    [DefaultValue("")]
    public RelativeSource RelativeSource { get; set; }

    /// <summary>
    ///     string format для применения для значения свойства
    /// </summary>
    [DefaultValue("")]
    public string StringFormat { get; set; }

    /// <summary>
    /// Property that the policy gates. Left unset it is null, and ConfigurePolicyBinding then falls
    /// back to IsEnabled.
    /// </summary>
    public DependencyProperty TargetEnabledProperty
    {
        get;
        set;
    }

    /// <summary>
    /// Indexer name used in the policy path; null or whitespace selects
    /// DefaultIsEnabledPropertyName.
    /// </summary>
    public string IsEnabledPropertyName { get; set; }

    /// <summary>
    /// Returns the ordinary binding's value for the target property and, as a side effect, starts
    /// the policy wiring on dependency-property targets.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Without a service provider or an IProvideValueTarget, nothing is bound and null is
        // returned.
        if (serviceProvider is null)
            return null;

        if (serviceProvider.GetService(typeof(IProvideValueTarget)) is not IProvideValueTarget targetProvider)
            return null;

        // Built before the target checks but used only on the last line. When the target is not a
        // DependencyObject, the extension returns itself instead of a value.
        var binding = MakeBinding();

        // Если целевой объект не является DependencyObject, то мы не можем работать с ним.
        if (targetProvider.TargetObject is not DependencyObject targetObject)
            return this;

        // The policy is wired only for dependency-property targets; other targets still get the
        // plain binding below.
        if (targetObject is DependencyObject target &&
            targetProvider.TargetProperty is DependencyProperty)
        {
            // Path must be set for dependency-property targets, since MakeEnabledPath reads
            // binding.Path.Path.
            var pathForEnabled = MakeEnabledPath(binding.Path);
            // Self-relative with DataContext as the first path step, and OneTime, so the policy is
            // read once when the binding activates and later changes are not followed.
            var enabledBinding = new Binding(pathForEnabled) { RelativeSource = RelativeSource.Self, Mode = BindingMode.OneTime };

            // Stored before the binding below is set, because that binding can resolve at once and
            // the callback reads this value.
            target.SetValue(TargetEnabledPropertyProperty, TargetEnabledProperty);
            // Setting this binding is what can trigger OnLockPropertyByPolicy.
            BindingOperations.SetBinding(target, IntermediateEnabledByPolicyProperty, enabledBinding);
        }

        // Binding.ProvideValue produces the expression WPF attaches to the property that the
        // markup sets.
        return binding.ProvideValue(serviceProvider);
    }

    /// <summary>
    /// Copies the extension's settings into a new Binding for the target property. FallbackValue
    /// defaults to UnsetValue, as on a plain Binding.
    /// </summary>
    private Binding MakeBinding() =>
        new()
        {
            Path                      = Path,
            FallbackValue             = FallbackValue,
            Converter                 = Converter,
            ConverterParameter        = ConverterParameter,
            ConverterCulture          = ConverterCulture,
            RelativeSource            = RelativeSource,
            Mode                      = Mode,
            NotifyOnSourceUpdated     = NotifyOnSourceUpdated,
            NotifyOnTargetUpdated     = NotifyOnTargetUpdated,
            NotifyOnValidationError   = NotifyOnValidationError,
            StringFormat              = StringFormat,
            UpdateSourceExceptionFilter = UpdateSourceExceptionFilter,
            UpdateSourceTrigger       = UpdateSourceTrigger,
            ValidatesOnDataErrors     = ValidatesOnDataErrors,
            ValidatesOnExceptions     = ValidatesOnExceptions,
        };

    /// <summary>
    /// Builds the policy path: the object that owns the last path step is indexed through an
    /// indexer named by GetIsEnabledPropertyName, keyed by the last step's name.
    /// </summary>
    private string MakeEnabledPath(PropertyPath propertyPath)
    {
        var propertyName = GetIsEnabledPropertyName();

        var path      = propertyPath.Path;
        var lastIndex = path.LastIndexOf('.');
        // Example: Path "Settings.Port" gives ".DataContext.Settings.IsEnabledProperty[Port]", and
        // Path "Port" gives ".DataContext.IsEnabledProperty[Port]".
        return lastIndex >= 0
                   ? $".DataContext.{path.Substring(0, lastIndex)}.{propertyName}[{path.Substring(lastIndex + 1)}]"
                   : $".DataContext.{propertyName}[{path}]";
    }

    private string GetIsEnabledPropertyName() => string.IsNullOrWhiteSpace(IsEnabledPropertyName) ? DefaultIsEnabledPropertyName : IsEnabledPropertyName;

    /// <summary>
    /// Change callback of the intermediate property. It turns the resolved policy binding into a
    /// binding on the enabled property, once per element.
    /// </summary>
    private static void OnLockPropertyByPolicy(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Stops the second call raised when ClearBinding below resets the intermediate value to
        // its default true.
        if ((bool)d.GetValue(PolicyBindingConfiguredProperty))
            return;

        // The path is read back from the binding, because the callback receives only the element
        // and the changed values.
        var currentBinding = BindingOperations.GetBinding(d, IntermediateEnabledByPolicyProperty);
        Guard.IsNotNull(currentBinding, "current binding is null", nameof(currentBinding));

        ConfigurePolicyBinding(d, currentBinding.Path.Path);

        // The flag is set before ClearBinding: clearing reverts the value to true, which re-enters
        // this callback, and the flag makes that call return at once.
        d.SetValue(PolicyBindingConfiguredProperty, true);
        BindingOperations.ClearBinding(d, IntermediateEnabledByPolicyProperty);
    }

    /// <summary>
    /// Replaces whatever binding sits on the enabled property with one that also honours the policy
    /// path.
    /// </summary>
    private static void ConfigurePolicyBinding(DependencyObject d, string enabledByPolicyPath)
    {
        Guard.ArgumentIsNotNull(d, null, nameof(d));

        // A second binding on the same path, now feeding the enabled property either directly or
        // as the composite's first child.
        var enabledBinding = new Binding(enabledByPolicyPath) { RelativeSource = RelativeSource.Self, Mode = BindingMode.OneTime };
        // Falls back to IsEnabled when TargetEnabledProperty was left null.
        var enabledProperty = d.GetValue(TargetEnabledPropertyProperty) as DependencyProperty ??
                              UIElement.IsEnabledProperty;

        // Unset otherwise MakeCompositeBinding fails
        var originalBinding = BindingOperations.GetBindingBase(d, enabledProperty);
        BindingOperations.ClearBinding(d, enabledProperty);

        // With no existing binding, the policy binding alone drives the property. A Binding or
        // MultiBinding is wrapped; any other BindingBase, such as a PriorityBinding, throws
        // NotSupportedException.
        BindingBase newBinding = originalBinding switch
        {
            null                 => enabledBinding,
            Binding binding      => MakeCompositeBinding(enabledBinding, binding),
            MultiBinding binding => MakeCompositeBinding(enabledBinding, binding),
            _                    => throw new NotSupportedException("Binding of type '" + originalBinding.GetType().FullName + "' not supported."),
        };

        BindingOperations.SetBinding(d, enabledProperty, newBinding);
    }

    /// <summary>
    /// Pairs the policy (index 0) with the original binding (index 1). The policy can only force
    /// false; otherwise the original value passes through.
    /// </summary>
    private static MultiBinding MakeCompositeBinding(Binding enabledBinding, Binding originalBinding)
    {
        Guard.ArgumentIsNotNull(enabledBinding, null, nameof(enabledBinding));
        Guard.ArgumentIsNotNull(originalBinding, null, nameof(originalBinding));

        var multiBinding = new MultiBinding();
        multiBinding.Bindings.Add(enabledBinding);
        multiBinding.Bindings.Add(originalBinding);
        // Example: policy false with original true gives false, and policy true with original
        // false gives false. Any policy value that is not the boxed false, such as an unset value,
        // lets the original value through.
        multiBinding.Converter = new DelegateMultiConverter(values => values[0] is false ? false : values[1]);

        return multiBinding;
    }

    /// <summary>
    /// Merges into one flat MultiBinding: the policy becomes the first child and the original
    /// children follow, so the original converter still sees its own values in order.
    /// </summary>
    private static MultiBinding MakeCompositeBinding(Binding enabledBinding, MultiBinding originalBinding)
    {
        Guard.ArgumentIsNotNull(enabledBinding, null, nameof(enabledBinding));
        Guard.ArgumentIsNotNull(originalBinding, null, nameof(originalBinding));

        // Converter, parameter and culture are captured in locals so the new converter delegate
        // can call the original converter with its own settings.
        var originalConverter          = originalBinding.Converter;
        var originalConverterParameter = originalBinding.ConverterParameter;
        var originalConverterCulture   = originalBinding.ConverterCulture;

        var multiBinding = new MultiBinding();
        multiBinding.Bindings.Add(enabledBinding);
        multiBinding.Bindings.AddRange(originalBinding.Bindings);
        // Skip(1) drops the policy value before delegating, and typeof(bool) is passed as the
        // target type.
        multiBinding.Converter = new DelegateMultiConverter(values => values[0] is false
                                                                          ? false
                                                                          : originalConverter.Convert(
                                                                              values.Skip(1).ToArray(),
                                                                              typeof(bool),
                                                                              originalConverterParameter,
                                                                              originalConverterCulture
                                                                          )
        );

        return multiBinding;
    }
}
