using System;
using System.Windows;
using System.Windows.Media.Animation;
using NorveVia.UI.Framework.UiKit.Animation;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls
{
    /// <summary>
    /// The collapse half of the feed item: the horizontal and vertical collapses move the item's
    /// margin to the collapsed thickness so that its neighbours slide over it.
    /// </summary>
    public sealed partial class AdviceFeedListBoxItem
    {
        /// <summary>
        /// Animates the margin to the collapsed thickness after beginTime, fading the item out as
        /// well when fadeOut is set (the horizontal collapse without a pusher; a choice, the callers
        /// name no more). A collapse stopped through StopCollapseAnimation reports no completion.
        /// Without animations the final state is set at once and the callback runs before return.
        /// </summary>
        private void StartCollapseAnimation(Thickness collapsedThickness, TimeSpan collapseDuration, TimeSpan beginTime,
                                            bool fadeOut, Action onAnimationCompleted)
        {
            if (_animationManager.State != AnimationState.Normal)
            {
                Margin = collapsedThickness;
                if (fadeOut)
                {
                    SetValue(OpacityProperty, 0.0d);
                }

                onAnimationCompleted?.Invoke();
                return;
            }

            var storyboard = new Storyboard { BeginTime = beginTime };

            var marginAnimation = new ThicknessAnimation { To = collapsedThickness, Duration = collapseDuration };
            Storyboard.SetTarget(marginAnimation, this);
            Storyboard.SetTargetProperty(marginAnimation, new PropertyPath(MarginProperty));
            storyboard.Children.Add(marginAnimation);

            if (fadeOut)
            {
                var opacityAnimation = new DoubleAnimation { To = 0, Duration = collapseDuration };
                Storyboard.SetTarget(opacityAnimation, this);
                Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(OpacityProperty));
                storyboard.Children.Add(opacityAnimation);
            }

            storyboard.Completed += (s, e) =>
            {
                if (CollapseAnimationType != CollapsingType.NoneCollapsed)
                {
                    onAnimationCompleted?.Invoke();
                }
            };

            _collapseAnimation = storyboard;
            storyboard.Begin();
        }
    }
}
