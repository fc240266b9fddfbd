/*
 * Gathers several independent WPF helpers. A validation rule base applies a subclass check only to
 * objects whose exact runtime type is in a configured list and reports every other object as
 * passing. A reflection helper reads non-public fields of Window and FrameworkElement to tell
 * whether a window is shown as a dialog and whether its initialization is still pending. A static
 * class declares attached properties for checkable controls: styles, mark images, brushes for each
 * checked or partial state and each interaction state, and sizes. Two command triggers preset
 * their event name, and two masked-data converters each bind their base to one input converter.
 */
namespace NorveVia.UI.Core.UiValidator {
    using global::NorveVia.UI.Framework.Guards;
    using System;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Callers use only IsSatisfiedOrNotApplicable. It first filters by type and then hands the
    /// object to the subclass's IsComplyWithRule, so a subclass supplies just the type list and the
    /// check itself.
    /// </summary>
    public abstract class UiValidationRuleBase : IUiValidationRule {
        /// <summary>
        /// Holds the types this rule inspects. The array reference is stored as passed, not copied,
        /// so later changes to the caller's array change which objects the rule checks.
        /// </summary>
        private readonly Type[] _checkedTypes;
        /// <summary>
        /// Called only after IsRelated has matched, so an implementation can assume the object's
        /// runtime type is exactly one of the types given to the constructor.
        /// </summary>
        protected abstract bool IsComplyWithRule(DependencyObject dependencyObject);

        /// <summary>
        /// Every listed type must be assignable to DependencyObject. An empty array passes the All
        /// check vacuously, and IsRelated then never matches, so every object counts as satisfied.
        /// A null array makes the LINQ All call throw before the assignment.
        /// </summary>
        protected UiValidationRuleBase(Type[] checkedTypes) {
            Guard.Assert(checkedTypes.All(type => type.IsAssignableTo(typeof(DependencyObject))));
            _checkedTypes = checkedTypes;
        }

        /// <summary>
        /// Defaults to the concrete subclass's class name, because GetType() returns the runtime
        /// type. A rule class named NoEmptyLabelRule reports "NoEmptyLabelRule" unless it overrides
        /// this.
        /// </summary>
        public virtual string RuleDescription { get => GetType().Name; }

        /// <summary>
        /// Returns true for objects outside the checked types, so a caller walking many elements
        /// only gets false for a related object that fails the rule. A null argument throws inside
        /// IsRelated when it dereferences the object.
        /// </summary>
        public bool IsSatisfiedOrNotApplicable(DependencyObject dependencyObject) {
            if (!IsRelated(dependencyObject)) {
                return true;
            }
            return IsComplyWithRule(dependencyObject);
        }

        /// <summary>
        /// Matching uses type equality on DependencyObjectType.SystemType, not inheritance. With
        /// only typeof(Button) listed, an instance of a class derived from Button is not related
        /// and is reported as satisfied without being checked.
        /// </summary>
        private bool IsRelated(DependencyObject dependencyObject)
            => _checkedTypes.Any(type => dependencyObject.DependencyObjectType.SystemType == type);
    }
}
namespace NorveVia.UI.Core.Visuals.Helpers {
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;
    using System.Reflection;
    using System.Windows;
    using NorveVia.UI.Core.Log;

    /// <summary>
    /// Reads non-public WPF fields by name through reflection. If a field cannot be found, each
    /// method logs an error and returns false instead of throwing. Fields are looked up again on
    /// every call.
    /// </summary>
    public static class WindowReflectionHelper {
        private const string ShowingAsDialogFieldName = "_showingAsDialog";
        private const string FlagsFieldName = "_flags";
        /// <summary>
        /// A single-bit mask tested against the integer read from the flags field. Any other bits
        /// set in that field do not affect the result.
        /// </summary>
        private const uint InitPendingFlag = 0x10000u;

        /// <summary>
        /// The field lookup is on typeof(Window) and the value is unboxed to bool, so the field's
        /// stored type must be bool or the cast throws InvalidCastException. A null window makes
        /// GetValue throw, because the field is an instance field.
        /// </summary>
        public static bool IsModal(Window window) {
            // The assertion runs before any reflection, so calls from other threads are flagged
            // even when the field is missing.
            Guard.AssertIsUiThread();
            FieldInfo showingAsDialogFieldInfo = typeof(Window).GetField(ShowingAsDialogFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
            if (showingAsDialogFieldInfo == null) {
                Tracer.TraceError($"Could not find field {ShowingAsDialogFieldName} on type {typeof(Window).AssemblyQualifiedName}");
                // A missing field yields false, which callers cannot tell apart from a window that
                // is genuinely not shown as a dialog.
                return false;
            }
            return (bool)showingAsDialogFieldInfo.GetValue(window);
        }

        /// <summary>
        /// Returns true only when the mask bit is set in the flags value read from the given
        /// window. When the field is missing it logs and returns false, the same as "not pending".
        /// </summary>
        public static bool IsInitPending(Window window) {
            Guard.AssertIsUiThread();
            // The lookup targets FrameworkElement rather than Window, because GetField with
            // NonPublic does not return private fields declared on base classes. GetValue then
            // accepts the Window instance, since Window derives from FrameworkElement.
            FieldInfo flagsFieldInfo = typeof(FrameworkElement).GetField(FlagsFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
            if (flagsFieldInfo == null) {
                Tracer.TraceError($"Could not find field {FlagsFieldName} on type {typeof(FrameworkElement).AssemblyQualifiedName}");
                return false;
            }
            // For example, a flags value of 0x10004 masked with 0x10000 gives 0x10000, so the
            // result is true, while 0x00004 gives 0 and the result is false. The unboxing cast
            // requires the field to hold a uint.
            return ((uint)flagsFieldInfo.GetValue(window) & InitPendingFlag) != 0;
        }

        /// <summary>
        /// Written only on the missing-field paths above. The static initializer runs before either
        /// method first executes, so the tracer is ready despite being declared last.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Controls);
    }
}
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors {
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Each attached property is registered without metadata, so an unset value reads as the type's
    /// default: null for Style, Brush and ImageSource, and 0.0 for double. Each Get/Set pair only
    /// casts and forwards to GetValue/SetValue, so a template that reads an unset brush gets null.
    /// </summary>
    public static class CheckableBehavior {
        /// <summary>
        /// The registered name "BulletStyle" must stay unique among this owner's attached
        /// properties. It is also the name XAML uses, as CheckableBehavior.BulletStyle.
        /// </summary>
        public static readonly DependencyProperty BulletStyleProperty =
            DependencyProperty.RegisterAttached("BulletStyle", typeof(Style), typeof(CheckableBehavior));

        public static Style GetBulletStyle(DependencyObject obj) => (Style)obj.GetValue(BulletStyleProperty);
        public static void SetBulletStyle(DependencyObject obj, Style value) => obj.SetValue(BulletStyleProperty, value);

        public static readonly DependencyProperty MarkStyleProperty =
            DependencyProperty.RegisterAttached("MarkStyle", typeof(Style), typeof(CheckableBehavior));

        public static Style GetMarkStyle(DependencyObject obj) => (Style)obj.GetValue(MarkStyleProperty);
        public static void SetMarkStyle(DependencyObject obj, Style value) => obj.SetValue(MarkStyleProperty, value);

        /// <summary>
        /// Holds the image for the checked mark, while MarkPartial holds a separate image for the
        /// partial state. Both are typed ImageSource, so SetValue rejects other value types.
        /// </summary>
        public static readonly DependencyProperty MarkProperty =
            DependencyProperty.RegisterAttached("Mark", typeof(ImageSource), typeof(CheckableBehavior));

        public static ImageSource GetMark(DependencyObject obj) => (ImageSource)obj.GetValue(MarkProperty);
        public static void SetMark(DependencyObject obj, ImageSource value) => obj.SetValue(MarkProperty, value);

        /// <summary>
        /// A style kept separate from MarkStyle. Templates choose between the two; this class only
        /// stores them.
        /// </summary>
        public static readonly DependencyProperty MarkNullableStyleProperty =
            DependencyProperty.RegisterAttached("MarkNullableStyle", typeof(Style), typeof(CheckableBehavior));

        public static Style GetMarkNullableStyle(DependencyObject obj) => (Style)obj.GetValue(MarkNullableStyleProperty);
        public static void SetMarkNullableStyle(DependencyObject obj, Style value) => obj.SetValue(MarkNullableStyleProperty, value);

        public static readonly DependencyProperty MarkPartialProperty =
            DependencyProperty.RegisterAttached("MarkPartial", typeof(ImageSource), typeof(CheckableBehavior));

        public static ImageSource GetMarkPartial(DependencyObject obj) => (ImageSource)obj.GetValue(MarkPartialProperty);
        public static void SetMarkPartial(DependencyObject obj, ImageSource value) => obj.SetValue(MarkPartialProperty, value);

        /// <summary>
        /// The background brushes form a grid: two states, Checked and Partial, each with Disabled,
        /// Hover, Normal and Pressed variants, giving eight properties from here to
        /// BackgroundPartialPressed.
        /// </summary>
        public static readonly DependencyProperty BackgroundCheckedDisabledProperty =
            DependencyProperty.RegisterAttached("BackgroundCheckedDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundCheckedDisabled(DependencyObject obj) => (Brush)obj.GetValue(BackgroundCheckedDisabledProperty);
        public static void SetBackgroundCheckedDisabled(DependencyObject obj, Brush value) => obj.SetValue(BackgroundCheckedDisabledProperty, value);

        public static readonly DependencyProperty BackgroundCheckedHoverProperty =
            DependencyProperty.RegisterAttached("BackgroundCheckedHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundCheckedHover(DependencyObject obj) => (Brush)obj.GetValue(BackgroundCheckedHoverProperty);
        public static void SetBackgroundCheckedHover(DependencyObject obj, Brush value) => obj.SetValue(BackgroundCheckedHoverProperty, value);

        public static readonly DependencyProperty BackgroundCheckedNormalProperty =
            DependencyProperty.RegisterAttached("BackgroundCheckedNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundCheckedNormal(DependencyObject obj) => (Brush)obj.GetValue(BackgroundCheckedNormalProperty);
        public static void SetBackgroundCheckedNormal(DependencyObject obj, Brush value) => obj.SetValue(BackgroundCheckedNormalProperty, value);

        public static readonly DependencyProperty BackgroundCheckedPressedProperty =
            DependencyProperty.RegisterAttached("BackgroundCheckedPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundCheckedPressed(DependencyObject obj) => (Brush)obj.GetValue(BackgroundCheckedPressedProperty);
        public static void SetBackgroundCheckedPressed(DependencyObject obj, Brush value) => obj.SetValue(BackgroundCheckedPressedProperty, value);

        public static readonly DependencyProperty BackgroundPartialDisabledProperty =
            DependencyProperty.RegisterAttached("BackgroundPartialDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundPartialDisabled(DependencyObject obj) => (Brush)obj.GetValue(BackgroundPartialDisabledProperty);
        public static void SetBackgroundPartialDisabled(DependencyObject obj, Brush value) => obj.SetValue(BackgroundPartialDisabledProperty, value);

        public static readonly DependencyProperty BackgroundPartialHoverProperty =
            DependencyProperty.RegisterAttached("BackgroundPartialHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundPartialHover(DependencyObject obj) => (Brush)obj.GetValue(BackgroundPartialHoverProperty);
        public static void SetBackgroundPartialHover(DependencyObject obj, Brush value) => obj.SetValue(BackgroundPartialHoverProperty, value);

        public static readonly DependencyProperty BackgroundPartialNormalProperty =
            DependencyProperty.RegisterAttached("BackgroundPartialNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundPartialNormal(DependencyObject obj) => (Brush)obj.GetValue(BackgroundPartialNormalProperty);
        public static void SetBackgroundPartialNormal(DependencyObject obj, Brush value) => obj.SetValue(BackgroundPartialNormalProperty, value);

        public static readonly DependencyProperty BackgroundPartialPressedProperty =
            DependencyProperty.RegisterAttached("BackgroundPartialPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBackgroundPartialPressed(DependencyObject obj) => (Brush)obj.GetValue(BackgroundPartialPressedProperty);
        public static void SetBackgroundPartialPressed(DependencyObject obj, Brush value) => obj.SetValue(BackgroundPartialPressedProperty, value);

        /// <summary>
        /// Border brushes follow the same Checked/Partial by Disabled/Hover/Normal/Pressed grid as
        /// the backgrounds, again eight properties.
        /// </summary>
        public static readonly DependencyProperty BorderBrushCheckedDisabledProperty =
            DependencyProperty.RegisterAttached("BorderBrushCheckedDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushCheckedDisabled(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushCheckedDisabledProperty);
        public static void SetBorderBrushCheckedDisabled(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushCheckedDisabledProperty, value);

        public static readonly DependencyProperty BorderBrushCheckedHoverProperty =
            DependencyProperty.RegisterAttached("BorderBrushCheckedHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushCheckedHover(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushCheckedHoverProperty);
        public static void SetBorderBrushCheckedHover(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushCheckedHoverProperty, value);

        public static readonly DependencyProperty BorderBrushCheckedNormalProperty =
            DependencyProperty.RegisterAttached("BorderBrushCheckedNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushCheckedNormal(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushCheckedNormalProperty);
        public static void SetBorderBrushCheckedNormal(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushCheckedNormalProperty, value);

        public static readonly DependencyProperty BorderBrushCheckedPressedProperty =
            DependencyProperty.RegisterAttached("BorderBrushCheckedPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushCheckedPressed(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushCheckedPressedProperty);
        public static void SetBorderBrushCheckedPressed(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushCheckedPressedProperty, value);

        public static readonly DependencyProperty BorderBrushPartialDisabledProperty =
            DependencyProperty.RegisterAttached("BorderBrushPartialDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushPartialDisabled(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushPartialDisabledProperty);
        public static void SetBorderBrushPartialDisabled(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushPartialDisabledProperty, value);

        public static readonly DependencyProperty BorderBrushPartialHoverProperty =
            DependencyProperty.RegisterAttached("BorderBrushPartialHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushPartialHover(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushPartialHoverProperty);
        public static void SetBorderBrushPartialHover(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushPartialHoverProperty, value);

        public static readonly DependencyProperty BorderBrushPartialNormalProperty =
            DependencyProperty.RegisterAttached("BorderBrushPartialNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushPartialNormal(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushPartialNormalProperty);
        public static void SetBorderBrushPartialNormal(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushPartialNormalProperty, value);

        public static readonly DependencyProperty BorderBrushPartialPressedProperty =
            DependencyProperty.RegisterAttached("BorderBrushPartialPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetBorderBrushPartialPressed(DependencyObject obj) => (Brush)obj.GetValue(BorderBrushPartialPressedProperty);
        public static void SetBorderBrushPartialPressed(DependencyObject obj, Brush value) => obj.SetValue(BorderBrushPartialPressedProperty, value);

        /// <summary>
        /// Registered as double, not Thickness, so it holds one uniform number. Passing a Thickness
        /// object to SetValue fails the registered-type check and throws.
        /// </summary>
        public static readonly DependencyProperty BorderThicknessProperty =
            DependencyProperty.RegisterAttached("BorderThickness", typeof(double), typeof(CheckableBehavior));

        /// <summary>
        /// The unboxing cast is safe even when nothing was set, because the default value is a
        /// boxed 0.0.
        /// </summary>
        public static double GetBorderThickness(DependencyObject obj) => (double)obj.GetValue(BorderThicknessProperty);
        public static void SetBorderThickness(DependencyObject obj, double value) => obj.SetValue(BorderThicknessProperty, value);

        /// <summary>
        /// Unlike the partial mark brushes below, the mark has a plain MarkBrush in addition to its
        /// four state variants.
        /// </summary>
        public static readonly DependencyProperty MarkBrushProperty =
            DependencyProperty.RegisterAttached("MarkBrush", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkBrush(DependencyObject obj) => (Brush)obj.GetValue(MarkBrushProperty);
        public static void SetMarkBrush(DependencyObject obj, Brush value) => obj.SetValue(MarkBrushProperty, value);

        public static readonly DependencyProperty MarkBrushDisabledProperty =
            DependencyProperty.RegisterAttached("MarkBrushDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkBrushDisabled(DependencyObject obj) => (Brush)obj.GetValue(MarkBrushDisabledProperty);
        public static void SetMarkBrushDisabled(DependencyObject obj, Brush value) => obj.SetValue(MarkBrushDisabledProperty, value);

        public static readonly DependencyProperty MarkBrushHoverProperty =
            DependencyProperty.RegisterAttached("MarkBrushHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkBrushHover(DependencyObject obj) => (Brush)obj.GetValue(MarkBrushHoverProperty);
        public static void SetMarkBrushHover(DependencyObject obj, Brush value) => obj.SetValue(MarkBrushHoverProperty, value);

        public static readonly DependencyProperty MarkBrushNormalProperty =
            DependencyProperty.RegisterAttached("MarkBrushNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkBrushNormal(DependencyObject obj) => (Brush)obj.GetValue(MarkBrushNormalProperty);
        public static void SetMarkBrushNormal(DependencyObject obj, Brush value) => obj.SetValue(MarkBrushNormalProperty, value);

        public static readonly DependencyProperty MarkBrushPressedProperty =
            DependencyProperty.RegisterAttached("MarkBrushPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkBrushPressed(DependencyObject obj) => (Brush)obj.GetValue(MarkBrushPressedProperty);
        public static void SetMarkBrushPressed(DependencyObject obj, Brush value) => obj.SetValue(MarkBrushPressedProperty, value);

        /// <summary>
        /// The partial mark has only the four state variants, with no plain brush like MarkBrush.
        /// </summary>
        public static readonly DependencyProperty MarkPartialBrushDisabledProperty =
            DependencyProperty.RegisterAttached("MarkPartialBrushDisabled", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkPartialBrushDisabled(DependencyObject obj) => (Brush)obj.GetValue(MarkPartialBrushDisabledProperty);
        public static void SetMarkPartialBrushDisabled(DependencyObject obj, Brush value) => obj.SetValue(MarkPartialBrushDisabledProperty, value);

        public static readonly DependencyProperty MarkPartialBrushHoverProperty =
            DependencyProperty.RegisterAttached("MarkPartialBrushHover", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkPartialBrushHover(DependencyObject obj) => (Brush)obj.GetValue(MarkPartialBrushHoverProperty);
        public static void SetMarkPartialBrushHover(DependencyObject obj, Brush value) => obj.SetValue(MarkPartialBrushHoverProperty, value);

        public static readonly DependencyProperty MarkPartialBrushNormalProperty =
            DependencyProperty.RegisterAttached("MarkPartialBrushNormal", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkPartialBrushNormal(DependencyObject obj) => (Brush)obj.GetValue(MarkPartialBrushNormalProperty);
        public static void SetMarkPartialBrushNormal(DependencyObject obj, Brush value) => obj.SetValue(MarkPartialBrushNormalProperty, value);

        public static readonly DependencyProperty MarkPartialBrushPressedProperty =
            DependencyProperty.RegisterAttached("MarkPartialBrushPressed", typeof(Brush), typeof(CheckableBehavior));

        public static Brush GetMarkPartialBrushPressed(DependencyObject obj) => (Brush)obj.GetValue(MarkPartialBrushPressedProperty);
        public static void SetMarkPartialBrushPressed(DependencyObject obj, Brush value) => obj.SetValue(MarkPartialBrushPressedProperty, value);

        /// <summary>
        /// Defaults to 0.0 when unset, like MarkPanelWidth, so a template binding directly to
        /// either gets a zero size unless a style sets it.
        /// </summary>
        public static readonly DependencyProperty MarkPanelHeightProperty =
            DependencyProperty.RegisterAttached("MarkPanelHeight", typeof(double), typeof(CheckableBehavior));

        public static double GetMarkPanelHeight(DependencyObject obj) => (double)obj.GetValue(MarkPanelHeightProperty);
        public static void SetMarkPanelHeight(DependencyObject obj, double value) => obj.SetValue(MarkPanelHeightProperty, value);

        public static readonly DependencyProperty MarkPanelWidthProperty =
            DependencyProperty.RegisterAttached("MarkPanelWidth", typeof(double), typeof(CheckableBehavior));

        public static double GetMarkPanelWidth(DependencyObject obj) => (double)obj.GetValue(MarkPanelWidthProperty);
        public static void SetMarkPanelWidth(DependencyObject obj, double value) => obj.SetValue(MarkPanelWidthProperty, value);
    }
}
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.EventTriggers {
    /// <summary>
    /// Only presets the inherited EventName to "Checked". Because the constructor runs before any
    /// later assignment, for example from XAML or an object initializer, such an assignment
    /// replaces this value.
    /// </summary>
    public class CheckedTrigger : CommandTrigger {
        public CheckedTrigger() {
            EventName = "Checked";
        }
    }
}
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.EventTriggers {
    /// <summary>
    /// The counterpart to CheckedTrigger, presetting EventName to "Unchecked" in the same way, so a
    /// later assignment still overrides it.
    /// </summary>
    public class UncheckedTrigger : CommandTrigger {
        public UncheckedTrigger() {
            EventName = "Unchecked";
        }
    }
}
namespace NorveVia.UI.Core.Visuals.MarkupExtensions {
    using NorveVia.UI.Core.MaskedInputConverters;

    /// <summary>
    /// Sealed, and each instance passes its own new BankCardInputConverter to the base, so
    /// instances never share a converter object.
    /// </summary>
    public sealed class MaskBankCardConverter : MaskDataConverter {
        public MaskBankCardConverter() : base(new BankCardInputConverter()) { }
    }
}
namespace NorveVia.UI.Core.Visuals.MarkupExtensions {
    using NorveVia.UI.Core.MaskedInputConverters;

    /// <summary>
    /// Built the same way as MaskBankCardConverter, but each instance creates and passes its own
    /// PhoneNumberInputConverter to the base.
    /// </summary>
    public sealed class MaskPhoneNumberConverter : MaskDataConverter {
        public MaskPhoneNumberConverter() : base(new PhoneNumberInputConverter()) { }
    }
}
