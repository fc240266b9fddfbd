/*
 * Extends the WPF content presenter so that, while HideOnEmpty is true (the default), it collapses
 * itself when its content has nothing meaningful to show. A nested detector walks the content and
 * subscribes to every property it read. That content can be strings, text blocks, nested
 * presenters and plain content controls, up to a fixed depth. Any change to those properties or to
 * Content re-runs the walk and reports back through UpdateDetector. The result is stored in
 * _isContentEmpty and applied by coercing Visibility, so the caller's own Visibility value is kept
 * and comes back once content appears. It also raises a bubbling routed event when its data
 * template is replaced.
 */
namespace NorveVia.UI.Framework.UiKit.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using NorveVia.UI.Framework.Extensions.Strings;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Extensions;
    using NorveVia.UI.Framework.UiKit.Services;

    public class ContentPresenter : System.Windows.Controls.ContentPresenter
    {
        #region Content template changed event

        /// <summary>
        /// Bubble routing lets an ancestor listen for template swaps of any presenter below it.
        /// </summary>
        public static readonly RoutedEvent ContentTemplateChangedEvent =
            EventManager.RegisterRoutedEvent(
                nameof(ContentTemplateChanged),
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(ContentPresenter));

        public event RoutedEventHandler ContentTemplateChanged
        {
            add => AddHandler(ContentTemplateChangedEvent, value);
            remove => RemoveHandler(ContentTemplateChangedEvent, value);
        }

        #endregion

        #region HideOnEmpty dependency property

        /// <summary>
        /// The default of true never reaches the changed callback, so the constructor turns the
        /// detector on itself; later changes create or tear it down through OnHideOnEmptyChanged.
        /// </summary>
        public static readonly DependencyProperty HideOnEmptyProperty =
            DependencyProperty.Register(
                nameof(HideOnEmpty),
                typeof(bool),
                typeof(ContentPresenter),
                new PropertyMetadata(true, OnHideOnEmptyChanged));

        public bool HideOnEmpty
        {
            get => (bool)GetValue(HideOnEmptyProperty);
            set => SetValue(HideOnEmptyProperty, value);
        }

        private static void OnHideOnEmptyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((ContentPresenter)d).SetDetectorEnabled((bool)e.NewValue);

        #endregion

        static ContentPresenter()
        {
            // Adds a coerce callback to Visibility for this type only; hiding is done by coercion,
            // not by setting a value, so a Visible set by a style or binding stays the base value.
            UIElement.VisibilityProperty.OverrideMetadata(
                typeof(ContentPresenter),
                new FrameworkPropertyMetadata {CoerceValueCallback = CoerceVisibility});
        }

        public ContentPresenter()
        {
            // With the default true this creates the detector before any content is set, since the
            // default value raises no property-changed callback.
            SetDetectorEnabled(HideOnEmpty);
        }

        protected override void OnTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate)
        {
            base.OnTemplateChanged(oldContentTemplate, newContentTemplate);

            // Only a different template instance raises the event; applying the same instance
            // again raises nothing.
            if (!ReferenceEquals(oldContentTemplate, newContentTemplate))
            {
                RaiseEvent(new RoutedEventArgs(ContentTemplateChangedEvent));
            }
        }

        /// <summary>
        /// Runs the connection step again once IsInitialized is true, because content that was
        /// already empty before initialization was skipped by the IsInitialized check.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // see issue https://github.com/dotnet/wpf/issues/120
            EnsureContentConnected();
        }

        #region Visibility coerce value support

        private static object CoerceVisibility(DependencyObject d, object baseValue)
            => ((ContentPresenter)d).CoerceVisibilityValue(baseValue);

        /// <summary>
        /// Only Visible is replaced: with empty content it becomes Collapsed, while Hidden or
        /// Collapsed base values pass through. With no detector (HideOnEmpty false) the base value
        /// is returned unchanged, so turning the feature off restores whatever was set.
        /// </summary>
        private object CoerceVisibilityValue(object baseValue)
        {
            if (_detector == null)
            {
                return baseValue;
            }

            // return Collapsed if "visibility" is set to Visible and there is no meaningful content.

            return _isContentEmpty && baseValue is Visibility && (Visibility)baseValue == Visibility.Visible
                       ? Visibility.Collapsed
                       : baseValue;
        }

        #endregion

        /// <summary>
        /// Enabling does nothing if a detector already exists. Disabling unsubscribes and disposes
        /// the Content notifier and the detector, clears both fields, then resets the empty flag;
        /// because _detector is already null by then, the re-coercion returns the base Visibility.
        /// </summary>
        private void SetDetectorEnabled(bool isEnabled)
        {
            if (isEnabled)
            {
                // create detector and bind to Content property
                if (_detector == null)
                {
                    // The detector calls UpdateDetector when a watched nested property changes;
                    // changes to Content itself arrive through the separate notifier created
                    // below.
                    _detector = new ContentEmptinessDetector(UpdateDetector);

                    _contentNotifier = new PropertyChangeNotifier(this, System.Windows.Controls.ContentPresenter.ContentProperty);
                    _contentNotifier.ValueChanged += OnContentValueChanged;

                    // Evaluates the current content at once so the state is right before any
                    // change notification arrives.
                    UpdateDetector();
                }
            }
            else
            {
                // detach content notifier and dispose detector
                if (_contentNotifier != null)
                {
                    _contentNotifier.ValueChanged -= OnContentValueChanged;
                    _contentNotifier.Dispose();
                    _contentNotifier = null;
                }

                _detector?.Dispose();
                _detector = null;

                // reset state
                SetIsContentEmpty(false);
            }
        }

        private void OnContentValueChanged(DependencyObject source, object oldValue, object newValue)
            => UpdateDetector();

        /// <summary>
        /// Pushes the current Content into the detector, which re-walks it without calling back,
        /// then copies the result into _isContentEmpty. When entered from the detector's own
        /// callback, the nested Update is skipped by the detector's reentrancy flag and the IsEmpty
        /// it already stored is used.
        /// </summary>
        private void UpdateDetector()
        {
            if (_detector == null)
            {
                return;
            }

            _detector.Update(Content);

            SetIsContentEmpty(_detector.IsEmpty);

            EnsureContentConnected();
        }

        /// <summary>
        /// Applies the template only while the content is empty and the element is initialized, the
        /// state in which Visibility is coerced to Collapsed; WPF builds a template during measure,
        /// which a collapsed element does not get.
        /// </summary>
        private void EnsureContentConnected()
        {
            // see issue https://github.com/dotnet/wpf/issues/120
            if (_isContentEmpty && IsInitialized)
            {
                ApplyTemplate();
            }
        }

        /// <summary>
        /// Skips work when the flag is unchanged, so Visibility is coerced again only when content
        /// really switches between empty and non-empty.
        /// </summary>
        private void SetIsContentEmpty(bool isEmpty)
        {
            if (isEmpty == _isContentEmpty)
            {
                return;
            }

            _isContentEmpty = isEmpty;

            CoerceValue(VisibilityProperty);
        }

        private ContentEmptinessDetector _detector;

        private PropertyChangeNotifier _contentNotifier;

        private bool _isContentEmpty;

        #region ContentEmptinessDetector class

        /// <summary>
        /// Holds the content last passed to Update and one notifier per property read during the
        /// last walk; IsEmpty reflects that walk. Update re-walks silently, while a change to a
        /// watched property re-walks and calls back only if IsEmpty flipped.
        /// </summary>
        private sealed class ContentEmptinessDetector : IDisposable
        {
            /// <summary>
            /// Depth grows by one per nested presenter or content control; a walk deeper than this
            /// treats the content as non-empty.
            /// </summary>
            private const int MaxContentDepth = 16;

            private readonly Action _onEmptinessChanged;

            private readonly List<PropertyChangeNotifier> _notifiers = new List<PropertyChangeNotifier>();

            private object _content;

            private bool _isReevaluating;

            public ContentEmptinessDetector(Action onEmptinessChanged)
            {
                Guard.ArgumentIsNotNull(onEmptinessChanged);

                _onEmptinessChanged = onEmptinessChanged;
            }

            public bool IsEmpty { get; private set; }

            public void Update(object content)
            {
                _content = content;
                Reevaluate(false);
            }

            /// <summary>
            /// Drops all subscriptions and resets IsEmpty to false, the same neutral state the
            /// owner sets after disabling.
            /// </summary>
            public void Dispose()
            {
                ClearWatches();

                _content = null;
                IsEmpty = false;
            }

            /// <summary>
            /// Each walk first clears the previous subscriptions, so only properties read in the
            /// latest walk stay watched; once a nested TextBlock is removed from Content, its Text
            /// is no longer observed.
            /// </summary>
            private void Reevaluate(bool notify)
            {
                // handle reentrancy (since we can unsubscribe and subscribe to notifications)
                if (_isReevaluating)
                {
                    return;
                }

                _isReevaluating = true;

                try
                {
                    // release old watches

                    ClearWatches();

                    // evaluate new content emptiness

                    var newIsEmpty = EvaluateEmpty(_content, 0);

                    // raise changed notification
                    if (newIsEmpty != IsEmpty)
                    {
                        IsEmpty = newIsEmpty;

                        if (notify)
                        {
                            _onEmptinessChanged();
                        }
                    }
                }
                finally
                {
                    _isReevaluating = false;
                }
            }

            /// <summary>
            /// Case order matters: TextBlock and ContentPresenter come before the general UIElement
            /// case, and the ContentControl case matches only that exact type. Subclasses such as
            /// Button therefore fall to the UIElement case and count as non-empty while visible.
            /// Non-UI objects, such as data items shown through a template, count as non-empty too.
            /// Example: a ContentControl holding a whitespace string is empty at depth 1; set to
            /// Hidden, it is empty without looking at its content.
            /// </summary>
            private bool EvaluateEmpty(object content, int depth)
            {
                // limit content nesting to protect detector from too deep content hierarchy
                // (e.g. when the same view is loaded into several ContentPresenters the special ContentEmptinessDetector
                //  could be looped over [ContentPresenter.Content -> View -> ContentPresenter.Content -> ...])

                if (depth > MaxContentDepth)
                {
                    // Returning false keeps the presenter visible instead of hiding it on a walk
                    // that was cut short.
                    return false;
                }

                switch (content)
                {
                    case null:
                        return true;
                    case string s:
                        return s.IsNullOrWhiteSpace();
                    case TextBlock textBlock:
                        Watch(textBlock, TextBlock.TextProperty);
                        Watch(textBlock, UIElement.VisibilityProperty);
                        // Both text and visibility are watched, so showing the TextBlock or giving
                        // it text re-runs the walk.
                        return textBlock.Visibility != Visibility.Visible || textBlock.GetTextOrInlineContent(false).IsNullOrEmpty();
                    // Also matches this derived presenter, so presenters nested inside content are
                    // walked at depth + 1.
                    case System.Windows.Controls.ContentPresenter contentPresenter:
                        Watch(contentPresenter, System.Windows.Controls.ContentPresenter.ContentProperty);
                        Watch(contentPresenter, UIElement.VisibilityProperty);
                        return contentPresenter.Visibility != Visibility.Visible || EvaluateEmpty(contentPresenter.Content, depth + 1);
                    case ContentControl contentControl when contentControl.GetType() == typeof(ContentControl):
                        Watch(contentControl, ContentControl.ContentProperty);
                        Watch(contentControl, UIElement.VisibilityProperty);
                        return contentControl.Visibility != Visibility.Visible || EvaluateEmpty(contentControl.Content, depth + 1);
                    case UIElement element:
                        Watch(element, UIElement.VisibilityProperty);
                        return element.Visibility != Visibility.Visible;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Each call adds a new subscription, even for a property already watched; ClearWatches
            /// removes them all before the next walk.
            /// </summary>
            private void Watch(DependencyObject source, DependencyProperty property)
            {
                var watch = new PropertyChangeNotifier(source, property);
                watch.ValueChanged += OnWatchedValueChanged;

                _notifiers.Add(watch);
            }

            private void ClearWatches()
            {
                foreach (var watch in _notifiers)
                {
                    watch.ValueChanged -= OnWatchedValueChanged;
                    watch.Dispose();
                }

                _notifiers.Clear();
            }

            /// <summary>
            /// A change anywhere re-walks from the stored root content, not from the changed
            /// element, with notify set to true.
            /// </summary>
            private void OnWatchedValueChanged(DependencyObject source, object oldValue, object newValue)
                => Reevaluate(true);
        }

        #endregion
    }
}
