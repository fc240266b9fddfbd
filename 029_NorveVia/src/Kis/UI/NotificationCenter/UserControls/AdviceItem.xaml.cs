/*
 * A templated control that shows one advice entry in the feed. Header and ImageSource are
 * registered with coerce callbacks that run the incoming value through TryApplyCustomization, so a
 * notification customization can replace the title, the icon and the button text. OnApplyTemplate
 * finds the ignore icon button and the action button in the template and turns presses on them
 * into the AdviceFeed attached request flags; a DataContext change clears both flags. The Mark
 * methods change AdviceState and set CustomBackground from style resources, and its change handler
 * paints the Border inside the enclosing ListBoxItem. The automation peer and Validate both read
 * the accessible header text.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.UserControls.NotifyItemControl;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.UiKit.Accessibility;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Controls;
using Utils = NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils.Utils;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls
{
    /// <summary>
    /// Both parts must exist in the template: OnApplyTemplate casts them and then guards against
    /// null.
    /// </summary>
    [TemplatePart(Name = PART_ActionButton, Type = typeof(Button))]
    [TemplatePart(Name = PART_IconButton, Type = typeof(IconButton))]
    public sealed class AdviceItem: NotificationCustomizationAwareControl, IAccessibilityAware
    {
        public const string PART_ActionButton = "PART_ActionButton";
        public const string PART_IconButton = "PART_IconButton";
        public const string PART_DefaultState = "PART_DEFAULT_STATE";

        /// <summary>
        /// Also used by AdviceFeedListBoxItem as the starting width when its Width is unset.
        /// </summary>
        public const double ItemMinWidth = 345d;
        public static readonly DependencyProperty ImageSourceProperty;
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty AlternativeCommandProperty;
        public static readonly DependencyProperty CustomBackgroundProperty;
        public static readonly DependencyProperty CustomTagColorProperty;
        public static readonly DependencyProperty AdviceStateProperty;

        /// <summary>
        /// Keys into the control's Style.Resources; OnApplyTemplate asserts that both entries are
        /// present.
        /// </summary>
        private const string IgnoredStateBackgroundResourceKey = "IgnoredStateBackground";
        private const string CompletedStateBackgroundResourceKey = "CompletedStateBackground";

        public static readonly Duration StateChangeDuration = TimeSpan.FromMilliseconds(250);

        private static readonly ComponentTracer _tracer = ComponentTracer.Get("AdviceFeed");

        static AdviceItem()
        {
            // The third PropertyMetadata argument is a coerce callback, so the customization is
            // re-evaluated whenever the value is set or coerced.
            ImageSourceProperty = DependencyProperty.Register(
                nameof(ImageSource),
                typeof (ImageSource),
                typeof (AdviceItem),
                new PropertyMetadata(null, null, TryApplyImageCustomization));

            HeaderProperty = DependencyProperty.Register(
                nameof(Header),
                typeof(object), 
                typeof(AdviceItem),
                new PropertyMetadata(string.Empty, null, TryApplyTitleCustomization));

            AlternativeCommandProperty = DependencyProperty.Register(
                nameof(AlternativeCommand),
                typeof(NotificationCommand),
                typeof(AdviceItem),
                new FrameworkPropertyMetadata(null));

            // Its change handler paints the surrounding list container, not this control.
            CustomBackgroundProperty = DependencyProperty.Register(
                nameof(CustomBackground),
                typeof(Brush),
                typeof(AdviceItem),
                new PropertyMetadata(null, OnCustomBackgroundChanged));

            CustomTagColorProperty = DependencyProperty.Register(
                nameof(CustomTagColor),
                 typeof(Brush),
                 typeof(AdviceItem),
                 new PropertyMetadata(Brushes.Transparent));

            AdviceStateProperty = DependencyProperty.Register(nameof(AdviceState), 
                typeof(AdviceItemState), typeof(AdviceItem), 
                new PropertyMetadata(AdviceItemState.Default));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(AdviceItem), new FrameworkPropertyMetadata(typeof(AdviceItem)));
        }

        public AdviceItem()
        {
            _tracer.TraceDebug($"{GetHashCode()}: control created.");
            // Bring-into-view requests raised by this item or its children are marked handled
            // here, so they do not scroll an enclosing list.
            RequestBringIntoView += (s, e) => e.Handled = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            DataContextChanged += OnDataContextChanged;

            _ignoreButton = (IconButton)GetTemplateChild(PART_IconButton);

            // Subscribing to the preview mouse-down means the request flag is set on press, before
            // the button runs its own click handling.
            Guard.EnsureArgumentIsNotNull(_ignoreButton).PreviewMouseLeftButtonDown += OnButtonClicked;

            _actionButon = (Button)GetTemplateChild(PART_ActionButton);

            Guard.EnsureArgumentIsNotNull(_actionButon).PreviewMouseLeftButtonDown += OnButtonClicked;

            Guard.Assert(Style.Resources.Contains(IgnoredStateBackgroundResourceKey));
            Guard.Assert(Style.Resources.Contains(CompletedStateBackgroundResourceKey));
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

            if (sender is AdviceItem adviceItem)
            {
                _tracer.TraceDebug($"{GetHashCode()}: dataContext changed: {adviceItem.DataContext}");

                // Clearing both flags when the item gets new data stops a request made for the
                // previous data item from carrying over.
                AdviceFeed.SetIsIgnoredActionRequested(adviceItem, false);
                AdviceFeed.SetIsActionRequested(adviceItem, false);
            }
        }

        private void OnButtonClicked(object sender, MouseButtonEventArgs a)
        {
            _tracer.TraceDebug($"{GetHashCode()}: button clicked {sender.GetType().Name}");

            switch(sender)
            {
                // IconButton is tested first, so if it is also a Button, a press on the ignore
                // button still sets only the ignored flag.
                case IconButton _:
                    AdviceFeed.SetIsIgnoredActionRequested(this, true);
                    break;
                case Button _:
                    AdviceFeed.SetIsActionRequested(this, true);
                    break;
            }
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// A customization with a non-blank IconUri replaces the bound image with ImageProvider's
        /// image; otherwise the bound value is kept.
        /// </summary>
        private static object TryApplyImageCustomization(DependencyObject d, object baseValue)
            => TryApplyCustomization(d, baseValue, (customization, _) =>
                !string.IsNullOrWhiteSpace(customization.IconUri)
                    ? ImageProvider.GetImage(customization.IconUri)
                    : baseValue);

        public override object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        private static object TryApplyTitleCustomization(DependencyObject d, object baseValue)
            => TryApplyCustomization(d, baseValue, (customization, _) =>
            {
                // Setting ImageSource here also runs its coerce callback, so the icon is settled
                // together with the title.
                if (!string.IsNullOrWhiteSpace(customization.IconUri))
                {
                    d.SetValue(ImageSourceProperty, null);
                }

                // The custom button text is used only when the customization has no PromoPage.
                if (!customization.PromoPage.HasValue && !string.IsNullOrWhiteSpace(customization.ButtonName))
                {
                    d.SetValue(AlternativeCommandDescriptionProperty, customization.ButtonName);
                }

                // A blank customization title falls back to the bound header.
                return !string.IsNullOrWhiteSpace(customization.Title) ? customization.Title : baseValue;
            });

        public NotificationCommand AlternativeCommand
        {
            get => (NotificationCommand)GetValue(AlternativeCommandProperty);
            set => SetValue(AlternativeCommandProperty, value);
        }

        public Brush CustomBackground
        {
            get => (Brush)GetValue(CustomBackgroundProperty);
            set => SetValue(CustomBackgroundProperty, value);
        }

        /// <summary>
        /// Walks up to the containing ListBoxItem and down to its first Border. A non-Brush or null
        /// value clears that Border's local Background, and if either element is missing nothing
        /// changes.
        /// </summary>
        private static void OnCustomBackgroundChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
            => obj.As<AdviceItem>()
                  .Lift(adviceItem => adviceItem.FindParentOfType<ListBoxItem>())
                  .Lift(listBoxItem => listBoxItem.FindVisualChild<Border>())
                  .Do(container => args.NewValue.As<Brush>().Do(brush => container.Background = brush)
                                       .Otherwise(() => container.ClearValue(BackgroundProperty)));

        private IconButton _ignoreButton;
        private Button _actionButon;

        public Brush CustomTagColor
        {
            get { return (Brush)GetValue(CustomTagColorProperty); }
            set { SetValue(CustomTagColorProperty, value); }
        }

        public enum AdviceItemState
        {
            Default,
            Recall,
            Ignored,
            Completed,
        }

        public AdviceItemState AdviceState
        {
            get { return (AdviceItemState)GetValue(AdviceStateProperty); }
            private set { SetValue(AdviceStateProperty, value); }
        }

        public void MarkAdviceAsIgnored() 
        {
            // When the resource is missing or is not a SolidColorBrush, only a warning is traced,
            // but AdviceState still becomes Ignored.
            SetSpecialBackground(Style.Resources[IgnoredStateBackgroundResourceKey].As<SolidColorBrush>());

            AdviceState = AdviceItemState.Ignored;
        }

        public void MarkAdviceAsCompleted() 
        {
            SetSpecialBackground(Style.Resources[CompletedStateBackgroundResourceKey].As<SolidColorBrush>());

            AdviceState = AdviceItemState.Completed;
        }

        /// <summary>
        /// Recall changes the state only and leaves the background as it is.
        /// </summary>
        public void MarkAdviceAsRecalled() => AdviceState = AdviceItemState.Recall;

        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            return new NotificationItemAutomationPeer(this);
        }

        private void SetSpecialBackground(NorveVia.UI.Core.Option<SolidColorBrush> backgroundColor)
            => backgroundColor
                .Do(backgroundColor => CustomBackground = backgroundColor)
                .Otherwise(() => _tracer.TraceWarning($"{GetHashCode()}: cannot apply item container background color"));

        private sealed class NotificationItemAutomationPeer : NotificationItemBaseAutomationPeer
        {
            public NotificationItemAutomationPeer(AdviceItem advice)
                : base(advice)
            {
            }

            protected override string GetTitle()
            {
                // The owner must be an AdviceItem; the title is its accessible header text.
                var adviceItem = Guard.EnsureIsInstanceOfType<AdviceItem>(Owner);
                return adviceItem.GetTitle();
            }
        }

        private string GetTitle() =>
            this.GetAccessibilityText(HeaderProperty);

        /// <summary>
        /// The item counts as valid for accessibility only when its header yields non-blank text.
        /// </summary>
        bool IAccessibilityAware.Validate() =>
            !string.IsNullOrWhiteSpace(this.GetTitle());
    }
}
