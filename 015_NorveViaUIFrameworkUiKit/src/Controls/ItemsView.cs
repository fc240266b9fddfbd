/*
 * Items control whose virtual mode switches on by item count. Once Items.Count reaches
 * VirtualizationThreshold, the read-only IsVirtualizing becomes true and forces a new measure. Any
 * threshold other than the default int.MaxValue also turns a Disabled vertical scroll bar into
 * Hidden. Measuring is guarded against an unbounded height while virtualizing, with the real pass
 * deferred until the control is loaded. ScrollIntoView calls the base class's non-public
 * OnBringItemIntoView through reflection, waiting for loading when item containers are not
 * generated yet.
 */
namespace NorveVia.UI.Framework.UiKit.Controls
{
    using System;
    using System.Collections.Specialized;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    using JetBrains.Annotations;

    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Controls.Automation;
    using NorveVia.UI.Framework.UiKit.Extensions;

    [TemplatePart(Name = PART_ScrollArea, Type = typeof(ScrollArea))]
    public sealed class ItemsView : ItemsControl
    {
        #region Virtualization support

        /// <summary>
        /// The default int.MaxValue means no threshold: IsVirtualizationEnabled is false and the
        /// count comparison cannot in practice be met.
        /// </summary>
        public static readonly DependencyProperty VirtualizationThresholdProperty =
            DependencyProperty.Register(
                nameof(VirtualizationThreshold),
                typeof(int),
                typeof(ItemsView),
                new PropertyMetadata(int.MaxValue, OnVirtualizationThresholdChanged));

        // ReSharper disable once AutoPropertyCanBeMadeGetOnly.Global
        public int VirtualizationThreshold
        {
            get => (int)GetValue(VirtualizationThresholdProperty);
            set => SetValue(VirtualizationThresholdProperty, value);
        }

        /// <summary>
        /// Recomputes IsVirtualizing for the current item count and re-coerces the vertical scroll
        /// bar, whose coercion depends on a threshold being set; item changes recompute only the
        /// former.
        /// </summary>
        private static void OnVirtualizationThresholdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var itemsView = Guard.EnsureIsInstanceOfType<ItemsView>(d);
            itemsView.UpdateIsVirtualizing();
            itemsView.CoerceValue(VerticalScrollBarVisibilityProperty);
        }

        #endregion

        #region HorizontalScrollBarVisibility dependency property

        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty =
            ScrollViewer.HorizontalScrollBarVisibilityProperty.AddOwner(typeof(ItemsView),
                new FrameworkPropertyMetadata(ScrollBarVisibility.Disabled));

        // Specifies the scroll bar behavior. By default it's disabled.
        // ReSharper disable once AutoPropertyCanBeMadeGetOnly.Global
        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty);
            set => SetValue(HorizontalScrollBarVisibilityProperty, value);
        }

        #endregion

        #region VerticalScrollBarVisibility

        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty =
            ScrollViewer.VerticalScrollBarVisibilityProperty.AddOwner(
                typeof(ItemsView),
                new FrameworkPropertyMetadata(ScrollBarVisibility.Disabled, null,
                    coerceValueCallback: CoerceVerticalScrollBarVisibility));

        [PublicAPI]
        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty);
            set => SetValue(VerticalScrollBarVisibilityProperty, value);
        }

        /// <summary>
        /// Only Disabled is rewritten, and only while a threshold is set. Disabled would constrain
        /// the content to the viewport, whereas Hidden keeps vertical scrolling possible without
        /// showing a bar. Visible and Auto pass through. The result depends on a threshold being
        /// set, not on it being reached.
        /// </summary>
        private static object CoerceVerticalScrollBarVisibility(DependencyObject d, object baseValue)
        {
            var itemsView = Guard.EnsureIsInstanceOfType<ItemsView>(d);
            return itemsView.IsVirtualizationEnabled && Equals(baseValue, ScrollBarVisibility.Disabled)
                       ? ScrollBarVisibility.Hidden
                       : baseValue;
        }

        #endregion

        #region OuterHorizontalScrollBar dependency property

        public static readonly DependencyProperty OuterHorizontalScrollBarProperty =
            ScrollArea.OuterHorizontalScrollBarProperty.AddOwner(typeof(ItemsView));

        [PublicAPI]
        public bool OuterHorizontalScrollBar
        {
            get => (bool)GetValue(OuterHorizontalScrollBarProperty);
            set => SetValue(OuterHorizontalScrollBarProperty, value);
        }

        #endregion

        #region OuterVerticalScrollBar dependency property

        public static readonly DependencyProperty OuterVerticalScrollBarProperty =
            ScrollArea.OuterVerticalScrollBarProperty.AddOwner(typeof(ItemsView));

        [PublicAPI]
        public bool OuterVerticalScrollBar
        {
            get => (bool)GetValue(OuterVerticalScrollBarProperty);
            set => SetValue(OuterVerticalScrollBarProperty, value);
        }

        #endregion

        #region Orientation

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(
                nameof(Orientation),
                typeof(Orientation),
                typeof(ItemsView),
                new PropertyMetadata(Orientation.Vertical));

        [PublicAPI]
        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        #endregion

        #region IsVirtualizing dependency property

        /// <summary>
        /// The private key keeps the property read-only from outside; AffectsMeasure triggers a new
        /// measure each time it flips.
        /// </summary>
        private static readonly DependencyPropertyKey _isVirtualizingPropertyKey =
            DependencyProperty.RegisterReadOnly(
                nameof(IsVirtualizing),
                typeof(bool),
                typeof(ItemsView),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty IsVirtualizingProperty
            = _isVirtualizingPropertyKey.DependencyProperty;

        // Specifies if the content should be virtualized.
        // ReSharper disable once MemberCanBePrivate.Global
        public bool IsVirtualizing
        {
            get => (bool)GetValue(IsVirtualizingProperty);
            private set => SetValue(_isVirtualizingPropertyKey, value);
        }

        #endregion

        public override void OnApplyTemplate()
        {
            // The guard rejects a template whose PART_ScrollArea part is missing or is not a
            // ScrollArea.
            _scrollArea = Guard.EnsureIsInstanceOfType<ScrollArea>(GetTemplateChild(PART_ScrollArea));
        }

        /// <summary>
        /// When containers already exist the call is immediate; otherwise it waits for the
        /// WhenLoaded extension to run it.
        /// </summary>
        public void ScrollIntoView(object item)
        {
            if (ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                BringItemIntoView(item);
            }
            else
            {
                // item container generator will generate items asynchronously (we need at least Background dispatcher
                // priority to see generated items tree)

                this.WhenLoaded(() => BringItemIntoView(item));
            }
        }

        protected override AutomationPeer OnCreateAutomationPeer() => new ItemsViewAutomationPeer(this);

        /// <summary>
        /// Each collection change recomputes IsVirtualizing; with a threshold of 100, adding the
        /// 100th item sets it to true and removing one sets it back.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            UpdateIsVirtualizing();
        }

        /// <summary>
        /// Size is a struct, so setting Height changes only the local copy handed to
        /// base.MeasureOverride. Because the first branch sets Height to 0, the second test cannot
        /// match in the same call.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            if (IsVirtualizing && constraint.Height == double.PositiveInfinity && !IsLoaded)
            {
                // if this control is being measured before it's loaded, we want to continue,
                // collect as much data and plan to measure again when it's loaded
                constraint.Height = 0;
                // Queues another measure for when the control is loaded, where an infinite height
                // would then reach the second branch.
                this.WhenLoaded(InvalidateMeasure);
            }
            if (IsVirtualizing && constraint.Height == double.PositiveInfinity && IsLoaded)
            {
                // on the other hand, we don't want to let this control into "infinite available height" mode
                // while in virtualization, exceptions in such a mode could be wierd, so kill it early
                Guard.Fail($"Virtualization error. Unexpected control height constraint: {constraint.Height}");
            }
            return base.MeasureOverride(constraint);
        }

        private bool IsVirtualizationEnabled => VirtualizationThreshold != int.MaxValue;

        /// <summary>
        /// The comparison is inclusive: with a threshold of 3, three items already virtualize.
        /// </summary>
        private void UpdateIsVirtualizing()
            => IsVirtualizing = Items.Count >= VirtualizationThreshold;

        // Try to bring item within focus with appropriate scroll position
        private void BringItemIntoView(object item)
            => _onBringItemIntoViewMethod.Invoke(this, new[] { item });

        private ScrollArea _scrollArea;

        /// <summary>
        /// Resolved once when the type is initialized, so a missing method is caught by the guard
        /// there instead of at the first scroll request.
        /// </summary>
        private static readonly MethodInfo _onBringItemIntoViewMethod = GetOnBringItemIntoViewMethod();

        /// <summary>
        /// Looks up the instance overload that takes a single object argument.
        /// </summary>
        private static MethodInfo GetOnBringItemIntoViewMethod() => Guard.EnsureIsNotNull(
            typeof(ItemsControl).GetMethod(
                name: "OnBringItemIntoView",
                bindingAttr: BindingFlags.Instance | BindingFlags.NonPublic,
                binder: Type.DefaultBinder,
                types: new Type[] { typeof(object) },
                modifiers: null)
        );

        public const string PART_ScrollArea = "PART_ScrollArea";
    }
}
