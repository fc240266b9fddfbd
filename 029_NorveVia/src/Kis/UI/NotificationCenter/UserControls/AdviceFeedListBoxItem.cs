/*
 * A list box container for feed items that animates its own opacity, margins and width, and takes
 * its background from a style resource chosen by ContainerColor. Each animation first checks the
 * shared animation manager: when its State is Normal the change is animated, otherwise the final
 * value is set at once. CollapseAnimationType records which collapse or fade is in progress.
 * StopCollapseAnimation uses it to choose between clearing the opacity animation and removing the
 * stored collapse storyboard, and the disappear completion handler uses it to skip the callback
 * after a stop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Core;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls
{

    public sealed partial class AdviceFeedListBoxItem : ListBoxItem
    {
        /// <summary>
        /// NoneCollapsed means no collapse or fade is running; each Start method replaces it, and
        /// StopCollapseAnimation puts it back.
        /// </summary>
        public enum CollapsingType
        {
            NoneCollapsed,
            Horizontal,
            Vertical,
            Disappear
        }

        /// <summary>
        /// Written before each collapse or fade begins and reset by StopCollapseAnimation, so it
        /// always names the latest animation that was started.
        /// </summary>
        public CollapsingType CollapseAnimationType { get; private set; } = CollapsingType.NoneCollapsed;

        public AdviceFeedListBoxItem()
        {
            // Resolved once per container; its State decides everywhere in this class whether
            // values animate or are set directly.
            _animationManager = ServiceLocator.GetService<IAnimationManager>();
        }

        public ContainerColor ContainerColor
        {
            get => (ContainerColor) GetValue(ContainerColorProperty);
            set => SetValue(ContainerColorProperty, value);
        }

        /// <summary>
        /// Fades opacity from 0 to 1; when animations are off the opacity is set straight to 1 so
        /// the item is never left transparent.
        /// </summary>
        public void StartAppearAnimation(TimeSpan duration)
        {

            if (_animationManager.State == AnimationState.Normal)
            {
                BeginAnimation(OpacityProperty,
                               new DoubleAnimation
                               {
                                   From = 0,
                                   To = 1,
                                   Duration = duration
                               });
            }
            else
            {
                SetValue(OpacityProperty, 1.0d);
            }
        }

        public void StartDisappearAnimation(TimeSpan duration, Action onAnimationCompleted)
        {
            // The callback is checked before CollapseAnimationType changes, so a null argument
            // leaves the item's state untouched.
            Guard.ArgumentIsNotNull(onAnimationCompleted);

            // Set before the fade starts so that StopCollapseAnimation, called during the fade,
            // clears the opacity animation rather than the storyboard.
            CollapseAnimationType = CollapsingType.Disappear;

            if (_animationManager.State == AnimationState.Normal)
            {
                var animation = new DoubleAnimation {From = 1, To = 0, Duration = duration};
                animation.Completed += (s, e) =>
                                       {
                                           // If StopCollapseAnimation ran before the fade
                                           // completed, the type is NoneCollapsed here and the
                                           // callback is skipped.
                                           if (CollapseAnimationType != CollapsingType.NoneCollapsed)
                                           {
                                               onAnimationCompleted();
                                           }
                                       };

                BeginAnimation(OpacityProperty, animation);
            }
            else
            {
                // With animations off the item is hidden at once and the callback runs
                // synchronously, before this method returns.
                SetValue(OpacityProperty, 0.0d);
                onAnimationCompleted();
            }
        }

        public void StartHorizontalCollapseAnimation(TimeSpan collapseDuration, TimeSpan beginTime,
                                                     Action onAnimationCompleted, bool hasPusher)
        {
            // The margin is captured before the lambda, so the collapsed thickness is computed
            // from the margin in effect when the call was made.
            var originalMargin = Margin;

            Option.FromReference(this.FindVisualChild<AdviceItem>()).Do(adviceItem =>
            {
                // The right margin becomes minus the content width minus the old right margin,
                // e.g. width 345 and right 8 give -353, which takes the item's width back out of
                // the layout. When there is no AdviceItem in the visual tree, nothing happens and
                // the callback is never passed on.
                var collapsedThickness = new Thickness(
                    hasPusher ? 0 : originalMargin.Left,
                    originalMargin.Top,
                    -adviceItem.ActualWidth - originalMargin.Right,
                    originalMargin.Bottom);
                CollapseAnimationType = CollapsingType.Horizontal;

                // A pusher zeroes the left margin, and the negated flag goes to
                // StartCollapseAnimation.
                StartCollapseAnimation(
                    collapsedThickness, collapseDuration, beginTime, !hasPusher, onAnimationCompleted);
            });
        }

        public void StartVerticalCollapseAnimation(TimeSpan collapseDuration, TimeSpan beginTime,
                                                   Action onAnimationCompleted)
        {
            var originalMargin = Margin;

            // Top goes to 0 and bottom to minus the height minus the old bottom margin, e.g.
            // height 80 and bottom 4 give -84, so the item's height is removed from the layout.
            var collapsedThickness = new Thickness(
                originalMargin.Left,
                0,
                originalMargin.Right,
                -ActualHeight - originalMargin.Bottom);
            CollapseAnimationType = CollapsingType.Vertical;

            StartCollapseAnimation(
                collapsedThickness, collapseDuration, beginTime, false, onAnimationCompleted);
        }

        public void StopCollapseAnimation()
        {
            // A fade lives on OpacityProperty and is cleared by passing null. The margin collapses
            // use the stored storyboard, which may be null.
            if (CollapseAnimationType == CollapsingType.Disappear)
            {
                BeginAnimation(OpacityProperty, null);
            }
            else
            {
                _collapseAnimation?.Remove();
            }

            CollapseAnimationType = CollapsingType.NoneCollapsed;
        }

        public void StartWidthAnimation(double targetWidth)
        {
            // Width starts from the current Width, or from ItemMinWidth (345) when Width is unset
            // (NaN), because a NaN value cannot be animated from.
            if (_animationManager.State == AnimationState.Normal)
            {
                BeginAnimation(WidthProperty,
                                new DoubleAnimation
                                {
                                    From = !double.IsNaN(Width) ? Width : AdviceItem.ItemMinWidth,
                                    To = targetWidth,
                                    Duration = AdviceFeed.AdviceWidthAnimationDuration
                                });
            }
            else
            {
                SetValue(WidthProperty, targetWidth);
            }
        }

        #region Container color

        /// <summary>
        /// Defaults to NotDefined; every change goes through OnContainerColorChanged.
        /// </summary>
        public static readonly DependencyProperty ContainerColorProperty =
                DependencyProperty.Register(
                        nameof(ContainerColor),
                        typeof(ContainerColor),
                        typeof(AdviceFeedListBoxItem),
                        new PropertyMetadata(ContainerColor.NotDefined, OnContainerColorChanged));

        #endregion

        #region Private methods

        private static void OnContainerColorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {

            // A new value of NotDefined is ignored. Otherwise the item's Style.Resources entry
            // keyed by the new ContainerColor must be a SolidColorBrush; a missing or different
            // entry ends in Guard.Fail.
            obj.As<AdviceFeedListBoxItem>()
               .If(_ => args.NewValue is ContainerColor newColor && newColor != ContainerColor.NotDefined)
               .Do(container =>
                    container.Style.Resources[container.ContainerColor]
                              .As<SolidColorBrush>()
                              .Do(Msg)
                              .Otherwise(() => Guard.Fail("Cannot apply AdviceFeedListBoxItem background color")));

            void Msg(SolidColorBrush targetColorBrush)
            {
                // The first real color, coming from NotDefined, is applied without animation.
                // Later changes fade the existing Background brush to the new color.
                if (args.OldValue is ContainerColor a && a == ContainerColor.NotDefined)
                {
                    ((AdviceFeedListBoxItem)obj).Background = new SolidColorBrush(targetColorBrush.Color);
                }
                else
                {
                    var adviceFeedListBoxItem = (AdviceFeedListBoxItem)obj;
                    if (adviceFeedListBoxItem._animationManager.State == AnimationState.Normal)
                    {
                        // The ColorAnimation has no From, so it starts at the brush's current
                        // color and ends at the target over AdviceAppearingDuration.
                        adviceFeedListBoxItem.Background
                                             .BeginAnimation(SolidColorBrush.ColorProperty,
                                                              new ColorAnimation
                                                              {
                                                                  To = targetColorBrush.Color,
                                                                  Duration = AdviceFeed.AdviceAppearingDuration
                                                              });
                    }
                    else
                    {
                        adviceFeedListBoxItem.Background = new SolidColorBrush(targetColorBrush.Color);
                    }
                }
            }
        }

        #endregion

        #region Private fields

        private IDeferredAction _setMarginProperty;

        private readonly IAnimationManager _animationManager;

        /// <summary>
        /// Removed by StopCollapseAnimation for the horizontal and vertical collapses.
        /// </summary>
        private Storyboard _collapseAnimation;

        #endregion
    }
}
