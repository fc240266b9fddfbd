/*
 * Shows one chat message and, the first time it is loaded for a given message, reveals it by
 * animating MaxHeight up from 1 while scrolling the parent ChatControl to the end on every tick.
 * The enclosing ChatControl drives the sequencing. A message it already marks as displayed appears
 * at full height at once, and single-message mode skips the animation. Otherwise the control is
 * told through PreviousMessageAnimationFinished when the reveal ends, so it can start the next
 * queued message. _isAnimationStopped makes that notification fire at most once per load, whether
 * the reveal ends early because the whole message fits or because the storyboard completes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media.Animation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Visuals;
using NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;
using NorveVia.UI.Framework.Controls.Behaviors;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Media;
using Application = System.Windows.Application;

namespace NorveVia.Kis.UI.Chat.Controls
{
    public class MessagePresenter : Island
    {
        /// <summary>
        /// Registered in the static constructor; ShowBackground defaults to true, the other two to
        /// false.
        /// </summary>
        public static readonly DependencyProperty WidthByContentProperty;
        public static readonly DependencyProperty ShowBackgroundProperty;
        public static readonly DependencyProperty KeepContentEnabledProperty;

        private readonly ComponentTracer Trace;

        /// <summary>
        /// Shared by all instances and passed through CoerceDuration before each use.
        /// </summary>
        internal static TimeSpan AnimationDuration { get; set; } = TimeSpan.FromSeconds(1);

        static MessagePresenter()
        {
            WidthByContentProperty = DependencyProperty.Register(
                nameof(WidthByContent), typeof(bool), typeof(MessagePresenter));
            ShowBackgroundProperty = DependencyProperty.Register(
                nameof(ShowBackground), typeof(bool), typeof(MessagePresenter), new PropertyMetadata(true));
            KeepContentEnabledProperty = DependencyProperty.Register(
                nameof(KeepContentEnabled), typeof(bool), typeof(MessagePresenter));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MessagePresenter), new FrameworkPropertyMetadata(typeof(MessagePresenter)));
        }

        public MessagePresenter()
        {
            Trace = ComponentTracer.Get("Chat", this, false);
            Trace.TraceInformation($"created hc={GetHashCode()}");

            // Auto height lets the content decide ActualHeight, while MaxHeight does the clipping
            // during the reveal.
            Height = double.NaN;
            // Значение нужно для правильной анимации. 
            // Значение в единицу заставляет анимацию правильно работать, когда сообщение меньше дочерних элементов.
            // Нельзя выставить последний размер дочерних элементов, потому что он становится тормозным.
            MaxHeight = 1;
            // Excludes this container from navigation usage statistics.
            FeatureUsageStatisticsBehaviour.SetIgnoreNavigationStatistics(this, true);
            // The second argument gives the weak wrapper a way to detach itself from Loaded.
            Loaded += WeakEventHandler.Wrap<RoutedEventHandler>(OnLoaded, (handler) => Loaded -= handler);
        }

        public bool WidthByContent
        {
            get => (bool)GetValue(WidthByContentProperty);
            set => SetValue(WidthByContentProperty, value);
        }

        public bool ShowBackground
        {
            get => (bool)GetValue(ShowBackgroundProperty);
            set => SetValue(ShowBackgroundProperty, value);
        }

        public bool KeepContentEnabled
        {
            get => (bool)GetValue(KeepContentEnabledProperty);
            set => SetValue(KeepContentEnabledProperty, value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            ElementNavigationBehavior.SetElementType(this, ElementNavigationType.Container);

            base.OnInitialized(e);
        }

        /// <summary>
        /// Reset on every load; set to true as soon as the ChatControl has been notified or no
        /// notification is needed.
        /// </summary>
        private bool _isAnimationStopped;
        /// <summary>
        /// The message object is the DataContext itself, so IsMessageDisplayed and
        /// SetMessageDisplayed key on that instance.
        /// </summary>
        private object CurrentMessage => DataContext;
         
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Paired with the removal in OnUnloaded, so each load adds exactly one Unloaded
            // handler.
            Unloaded += OnUnloaded;

            var chatControl = this.FindVisualParent<ChatControl>();
            // The presenter must sit inside a ChatControl's visual tree; the queue logic below
            // depends on it.
            Guard.IsNotNull(chatControl, nameof(chatControl));

            _isAnimationStopped = false;
            var currentMessage = CurrentMessage;

            // A message shown before, for example when a presenter is loaded again for it, is
            // displayed at full height without notifying the control again.
            if (chatControl.IsMessageDisplayed(currentMessage))
            {
                Trace.TraceInformation(
                    $"{nameof(OnLoaded)}" +
                    $" skip animation currentMessage.IsDisplayed=true CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()} " +
                    $"QueueSize={chatControl.QueueSize} chatControl hc={chatControl?.GetHashCode()} hc={GetHashCode()}");
                MaxHeight = double.PositiveInfinity;
                _isAnimationStopped = true;
            }
            else
            {
                // Marked before animating, so a later load for the same message takes the first
                // branch and does not animate twice.
                chatControl.SetMessageDisplayed(currentMessage);
                
                var isSingleVisibleMessage = chatControl.IsSingleMessageVisibleMode;
                if (isSingleVisibleMessage)
                {
                    Trace.TraceInformation(
                        $"{nameof(OnLoaded)}" +
                        $" skip animation isSingleVisibleMessage=true CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()} " +
                        $"QueueSize={chatControl.QueueSize} chatControl hc={chatControl.GetHashCode()} hc={GetHashCode()}");
                    MaxHeight = double.PositiveInfinity;
                    _isAnimationStopped = true;
                    // The control is still notified so its queue advances, unless it has already
                    // been unloaded.
                    if (!chatControl.IsUnloaded)
                    {
                        chatControl.PreviousMessageAnimationFinished();
                    }
                }
                else
                {
                    Trace.TraceInformation(
                        $"{nameof(OnLoaded)}" +
                        $" CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()} QueueSize={chatControl.QueueSize}" +
                        $" _isAnimationStopped={_isAnimationStopped} chatControl hc={chatControl?.GetHashCode()} hc={GetHashCode()}");
                    
                    // The Loaded sender is this presenter, so the storyboard animates its own
                    // MaxHeight.
                    var notification = (DependencyObject)sender;

                    var duration = AnimationDuration.CoerceDuration();
                    // Grows MaxHeight from 1 to 600 over the duration. With one second that is
                    // about 600 pixels per second. Content taller than 600 stays clipped until the
                    // completion handler lifts the limit.
                    var verticalAnimation = new DoubleAnimation(1.0, 600.0, duration);

                    var storyboard = new Storyboard();
                    storyboard.Children.Add(verticalAnimation);
                    Storyboard.SetTarget(verticalAnimation, notification);
                    Storyboard.SetTargetProperty(
                        verticalAnimation, 
                        new PropertyPath(MaxHeightProperty));
                    verticalAnimation.Completed += onVerticalAnimationOnCompleted;
                    verticalAnimation.CurrentTimeInvalidated += onVerticalAnimationOnCurrentTimeInvalidated;
                    // Started as controllable, which the Seek call in the tick handler requires.
                    storyboard.Begin(this, true);
                    return;

                    void onVerticalAnimationOnCurrentTimeInvalidated(object? sender1, EventArgs e1)
                    {
                        // Scrolling on each tick keeps the growing message in view.
                        chatControl.ScrollToEnd();

                        // A gap above 2 means MaxHeight has passed the content's natural height,
                        // so the whole message is visible. For 120-pixel content this happens once
                        // MaxHeight passes about 122, well before 600.
                        if (!_isAnimationStopped &&
                            MaxHeight - ActualHeight > 2)
                        {
                            Trace.TraceInformation(
                                $"{nameof(onVerticalAnimationOnCurrentTimeInvalidated)}" +
                                $" MaxHeight ({MaxHeight}) - ActualHeight ({ActualHeight}) > 2 CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()}" +
                                $" QueueSize={chatControl.QueueSize} chatControl hc={chatControl.GetHashCode()} hc={GetHashCode()}");
                            // всё сообщение показали, можно начать печатать новое
                            _isAnimationStopped = true;
                            // Jumps to the end so the storyboard completes now. The completion
                            // handler then lifts MaxHeight but sees the flag already set and does
                            // not notify again.
                            storyboard.Seek(this, duration.TimeSpan, TimeSeekOrigin.BeginTime);

                            if (chatControl != null && !chatControl.IsUnloaded)
                            {
                                chatControl.PreviousMessageAnimationFinished();
                            }
                        }
                        else
                        {
                            Trace.TraceInformation(
                                $"{nameof(verticalAnimation.CurrentTimeInvalidated)}" +
                                $" _isAnimationStopped={_isAnimationStopped} MaxHeight={MaxHeight} ActualHeight={ActualHeight} CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()}" +
                                $" QueueSize={chatControl.QueueSize} chatControl hc={chatControl.GetHashCode()} hc={GetHashCode()}");
                        }
                    }

                    void onVerticalAnimationOnCompleted(object? sender2, EventArgs e2)
                    {
                        Trace.TraceInformation($"{nameof(onVerticalAnimationOnCompleted)}" +
                                               $" CurrentMessage={currentMessage} hc={currentMessage?.GetHashCode()} QueueSize={chatControl.QueueSize}" +
                                               $" ActualHeight={ActualHeight} _isAnimationStopped={_isAnimationStopped} chatControl hc={chatControl.GetHashCode()} hc={GetHashCode()}");

                        // Detached because the handlers capture the storyboard and the
                        // ChatControl.
                        verticalAnimation.Completed -= onVerticalAnimationOnCompleted;
                        verticalAnimation.CurrentTimeInvalidated -= onVerticalAnimationOnCurrentTimeInvalidated;

                        storyboard.Children.Clear();
                        // Lifts the 600-pixel ceiling so long messages are no longer clipped.
                        MaxHeight = double.PositiveInfinity;

                        // The early stop in the tick handler has already notified the ChatControl.
                        if (_isAnimationStopped)
                        {
                            return;
                        }

                        _isAnimationStopped = true;
                        if (chatControl != null && !chatControl.IsUnloaded)
                        {
                            chatControl.PreviousMessageAnimationFinished();
                        }
                    }
                }
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detached here so the next Loaded can subscribe it again without doubling.
            Unloaded -= OnUnloaded;
            Trace.TraceInformation($"{nameof(OnUnloaded)} hc={GetHashCode()}");
        }
    }
}
