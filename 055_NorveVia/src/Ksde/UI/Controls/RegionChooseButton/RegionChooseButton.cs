/*
 * A content control that shows a region and, when its template is applied, wires three optional
 * named template parts to its own properties. A single flag picker is used for a plain region, a
 * small double flag picker is used when HasTransit is true, and a text block shows the localized
 * country name. Every binding reads from this control through RelativeSource.TemplatedParent in
 * one-way mode. The bindings are chosen once per template application from IsFlagVisible,
 * HasTransit and IsLocalizedContent, so changing those flags later does not rebind the parts until
 * the template is applied again.
 */
#nullable disable
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.Ksde.UI.Visuals.Controls.DoubleFlagPicker;
using NorveVia.Ksde.UI.Controls.RegionChooseButton;
using NorveVia.UI.Core.Visuals.Ksde.Converters;
using NorveVia.UI.Core.Visuals.Ksde.Controls.FlagPicker;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Controls.RegionChooseButton
{
    /// <summary>
    /// Declares the named parts the template is expected to supply. Each part is optional, because
    /// every update method returns quietly when GetTemplateChild finds no part of the right type.
    /// </summary>
    [TemplatePart(Name = FLAG_PICKER_PART, Type = typeof(FlagPicker))]
    [TemplatePart(Name = SMALL_DOUBLE_FLAG_PICKER_PART, Type = typeof(DoubleFlagPicker))]
    [TemplatePart(Name = COUNTRY_NAME_PART, Type = typeof(TextBlock))]
    public class RegionChooseButton : ContentControl
    {
        public static readonly DependencyProperty IsAvailableProperty =
            DependencyProperty.Register("IsAvailable", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsRestrictedProperty =
            DependencyProperty.Register("IsRestricted", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        public static readonly DependencyProperty SelectedRegionProperty =
            DependencyProperty.Register("SelectedRegion", typeof(string), typeof(RegionChooseButton));

        public static readonly DependencyProperty RegionProperty =
            DependencyProperty.Register("Region", typeof(string), typeof(RegionChooseButton));

        public static readonly DependencyProperty RegionCategoryProperty =
            DependencyProperty.Register("RegionCategory", typeof(RegionCategory), typeof(RegionChooseButton));

        /// <summary>
        /// HasTransit decides between the single-flag part and the double-flag part when the
        /// template is applied.
        /// </summary>
        public static readonly DependencyProperty HasTransitProperty =
            DependencyProperty.Register("HasTransit", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        public static readonly DependencyProperty TransitRegionProperty =
            DependencyProperty.Register("TransitRegion", typeof(string), typeof(RegionChooseButton));

        public static readonly DependencyProperty TransitRegionCategoryProperty =
            DependencyProperty.Register("TransitRegionCategory", typeof(RegionCategory), typeof(RegionChooseButton));

        public static readonly DependencyProperty IsConnectedProperty =
            DependencyProperty.Register("IsConnected", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        /// <summary>
        /// Defaults to true, so flags are bound unless this is turned off before the template is
        /// applied.
        /// </summary>
        public static readonly DependencyProperty IsFlagVisibleProperty =
            DependencyProperty.Register("IsFlagVisible", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(true));

        public static readonly DependencyProperty IsFavoriteProperty =
            DependencyProperty.Register("IsFavorite", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(false));

        public static readonly DependencyProperty FavoriteVisibilityProperty =
            DependencyProperty.Register(nameof(FavoriteVisibility), typeof(Visibility), typeof(RegionChooseButton),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// The default is one no-op DelegateCommand, created once in the metadata and shared by
        /// every instance. A template can therefore bind to this command without a null check,
        /// unless a caller sets it to null.
        /// </summary>
        public static readonly DependencyProperty FavoriteRevertComandProperty =
            DependencyProperty.Register("FavoriteRevertComand", typeof(ICommand), typeof(RegionChooseButton),
                new PropertyMetadata(new DelegateCommand(delegate { })));

        /// <summary>
        /// Defaults to true, which makes the flag pickers and the country name read the region from
        /// Content rather than from Region.
        /// </summary>
        public static readonly DependencyProperty IsLocalizedContentProperty =
            DependencyProperty.Register("IsLocalizedContent", typeof(bool), typeof(RegionChooseButton),
                new PropertyMetadata(true));

        public static readonly DependencyProperty ContentServiceCategoryProperty =
            DependencyProperty.Register("ContentServiceCategory", typeof(object), typeof(RegionChooseButton),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Nothing in this class executes Command; it is exposed so the template or callers can
        /// bind to it.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(RegionChooseButton));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(RegionChooseButton));

        /// <summary>
        /// These names must match the part names in the control template, and a mismatch silently
        /// leaves that part unbound.
        /// </summary>
        private const string FLAG_PICKER_PART = "PART_FlagPicker";

        private const string SMALL_DOUBLE_FLAG_PICKER_PART = "PART_SmallDoubleFlagPicker";

        private const string COUNTRY_NAME_PART = "PART_CountryName";

        static RegionChooseButton()
        {
            // Points WPF at a style keyed by this type, so the theme's RegionChooseButton template
            // is used instead of ContentControl's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RegionChooseButton),
                new FrameworkPropertyMetadata(typeof(RegionChooseButton)));
        }

        public bool IsAvailable
        {
            get => (bool)GetValue(IsAvailableProperty);
            set => SetValue(IsAvailableProperty, value);
        }

        public bool IsRestricted
        {
            get => (bool)GetValue(IsRestrictedProperty);
            set => SetValue(IsRestrictedProperty, value);
        }

        public string SelectedRegion
        {
            get => (string)GetValue(SelectedRegionProperty);
            set => SetValue(SelectedRegionProperty, value);
        }

        public string Region
        {
            get => (string)GetValue(RegionProperty);
            set => SetValue(RegionProperty, value);
        }

        public RegionCategory RegionCategory
        {
            get => (RegionCategory)GetValue(RegionCategoryProperty);
            set => SetValue(RegionCategoryProperty, value);
        }

        public bool HasTransit
        {
            get => (bool)GetValue(HasTransitProperty);
            set => SetValue(HasTransitProperty, value);
        }

        public string TransitRegion
        {
            get => (string)GetValue(TransitRegionProperty);
            set => SetValue(TransitRegionProperty, value);
        }

        public RegionCategory TransitRegionCategory
        {
            get => (RegionCategory)GetValue(TransitRegionCategoryProperty);
            set => SetValue(TransitRegionCategoryProperty, value);
        }

        public bool IsConnected
        {
            get => (bool)GetValue(IsConnectedProperty);
            set => SetValue(IsConnectedProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsFlagVisible
        {
            get => (bool)GetValue(IsFlagVisibleProperty);
            set => SetValue(IsFlagVisibleProperty, value);
        }

        public bool IsFavorite
        {
            get => (bool)GetValue(IsFavoriteProperty);
            set => SetValue(IsFavoriteProperty, value);
        }

        public Visibility FavoriteVisibility
        {
            get => (Visibility)GetValue(FavoriteVisibilityProperty);
            set => SetValue(FavoriteVisibilityProperty, value);
        }

        public ICommand FavoriteRevertComand
        {
            get => (ICommand)GetValue(FavoriteRevertComandProperty);
            set => SetValue(FavoriteRevertComandProperty, value);
        }

        public bool IsLocalizedContent
        {
            get => (bool)GetValue(IsLocalizedContentProperty);
            set => SetValue(IsLocalizedContentProperty, value);
        }

        public object ContentServiceCategory
        {
            get => GetValue(ContentServiceCategoryProperty);
            set => SetValue(ContentServiceCategoryProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// The base call runs first so that the template is in place. The three updates are
        /// independent, and each one decides for itself whether its part applies.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateFlagPicker();
            UpdateSmallDoubleFlagPicker();
            UpdateCountryName();
        }

        /// <summary>
        /// Binds the single flag only when the flag is visible and there is no transit. When
        /// HasTransit is true the double flag picker is used instead, and this part keeps whatever
        /// its template set.
        /// </summary>
        private void UpdateFlagPicker()
        {
            FlagPicker flagPicker = GetTemplateChild(FLAG_PICKER_PART) as FlagPicker;
            if (flagPicker == null) return;
            if (!IsFlagVisible || HasTransit) return;
            
            MultiBinding multiBinding = new MultiBinding
            {
                Converter = new RegionFlagConverter()
            };
            
            // MultiBinding passes values to the converter in the order they are added, so the
            // region source is index 0 and RegionCategory is index 1. For example, with
            // IsLocalizedContent true, a Content of "X" and a category, the converter receives
            // ["X", category].
            Binding cultureBinding = IsLocalizedContent ? CreateContentBinding() : CreateRegionBinding();
            multiBinding.Bindings.Add(cultureBinding);
            
            Binding categoryBinding = CreateRegionCategoryBinding();
            multiBinding.Bindings.Add(categoryBinding);
            
            // SetBinding replaces any binding or local value that the template put on
            // FlagProperty.
            BindingOperations.SetBinding(flagPicker, FlagPicker.FlagProperty, multiBinding);
        }

        /// <summary>
        /// The counterpart of the single-flag case: it runs only when the flag is visible and
        /// HasTransit is true. It binds the region source directly, with no converter and no
        /// category.
        /// </summary>
        private void UpdateSmallDoubleFlagPicker()
        {
            DoubleFlagPicker doubleFlagPicker = GetTemplateChild(SMALL_DOUBLE_FLAG_PICKER_PART) as DoubleFlagPicker;
            if (doubleFlagPicker == null) return;
            if (!IsFlagVisible || !HasTransit) return;

            Binding regionBinding = IsLocalizedContent ? CreateContentBinding() : CreateRegionBinding();

            BindingOperations.SetBinding(doubleFlagPicker, DoubleFlagPicker.RegionProperty, regionBinding);
        }

        /// <summary>
        /// Fills the country name only for localized content; otherwise the text block is left as
        /// the template defines it.
        /// </summary>
        private void UpdateCountryName()
        {
            TextBlock countryName = GetTemplateChild(COUNTRY_NAME_PART) as TextBlock;
            if (countryName == null) return;
            
            if (!IsLocalizedContent) return;

            // The converter gets fixed Scope and Prefix values as well as the bound Content and
            // RegionCategory, which arrive in that index order.
            MultiBinding multiBinding = new MultiBinding
            {
                Converter = new RegionNameConverter
                {
                    Scope = "MainWindow",
                    Prefix = "country_"
                }
            };
            
            // Unlike the flag pickers, the name always comes from Content and never from Region,
            // because this path runs only when IsLocalizedContent is true.
            Binding regionBinding = CreateContentBinding();
            multiBinding.Bindings.Add(regionBinding);
            
            Binding categoryBinding = CreateRegionCategoryBinding();
            multiBinding.Bindings.Add(categoryBinding);

            BindingOperations.SetBinding(countryName, TextBlock.TextProperty, multiBinding);
        }

        /// <summary>
        /// Each factory returns a new Binding on every call, so each MultiBinding or part gets its
        /// own instance. OneWay carries changes from this control to the part and never writes
        /// back.
        /// </summary>
        private static Binding CreateContentBinding() => new Binding
        {
            Path = new PropertyPath(nameof(Content)), RelativeSource = RelativeSource.TemplatedParent,
            Mode = BindingMode.OneWay
        };

        private static Binding CreateRegionBinding() => new Binding
        {
            Path = new PropertyPath(nameof(Region)), RelativeSource = RelativeSource.TemplatedParent,
            Mode = BindingMode.OneWay
        };

        /// <summary>
        /// Supplies the category that both converters receive alongside the region.
        /// </summary>
        private static Binding CreateRegionCategoryBinding() => new Binding
        {
            Path = new PropertyPath(nameof(RegionCategory)), RelativeSource = RelativeSource.TemplatedParent,
            Mode = BindingMode.OneWay
        };
    }
}
