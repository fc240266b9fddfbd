using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Chat.Controls
{
    /// <summary>
    /// Chat view: messages from ItemsSource wait in a queue and move to <see cref="Messages"/> one at a
    /// time; each <see cref="MessagePresenter"/> reports the end of its reveal through
    /// <see cref="PreviousMessageAnimationFinished"/>, which lets the next message in. In
    /// single-message mode only the latest message stays shown. The buttons of the current message
    /// sit in the template's PART_ButtonsPanel.
    /// </summary>
    [TemplatePart(Name = ButtonsPanelPartName, Type = typeof(ButtonsPanel))]
    [TemplatePart(Name = ScrollViewerPartName, Type = typeof(ScrollViewer))]
    public class ChatControl : Control
    {
        private const string ButtonsPanelPartName = "PART_ButtonsPanel";
        private const string ScrollViewerPartName = "PART_ScrollViewer";

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ChatControl),
            new PropertyMetadata(null, (d, e) => ((ChatControl)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        public static readonly DependencyProperty IsSingleMessageVisibleModeProperty = DependencyProperty.Register(
            nameof(IsSingleMessageVisibleMode), typeof(bool), typeof(ChatControl));

        private readonly Queue<object> _queue = new Queue<object>();
        private readonly HashSet<object> _displayedMessages = new HashSet<object>(ReferenceEqualityComparer.Instance);
        private bool _isMessageAnimating;
        private ScrollViewer _scrollViewer;

        static ChatControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ChatControl), new FrameworkPropertyMetadata(typeof(ChatControl)));
        }

        public ChatControl()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool IsSingleMessageVisibleMode
        {
            get => (bool)GetValue(IsSingleMessageVisibleModeProperty);
            set => SetValue(IsSingleMessageVisibleModeProperty, value);
        }

        /// <summary>Messages shown now, in order.</summary>
        public ObservableCollection<object> Messages { get; } = new ObservableCollection<object>();

        public ButtonsPanel ButtonsPanel { get; private set; }

        public int QueueSize => _queue.Count;

        public bool HasPendingMessages => _queue.Count > 0 || _isMessageAnimating;

        public bool IsUnloaded { get; private set; }

        public bool IsMessageDisplayed(object message) => message != null && _displayedMessages.Contains(message);

        public void SetMessageDisplayed(object message)
        {
            if (message != null)
            {
                _displayedMessages.Add(message);
            }
        }

        /// <summary>
        /// The shown message has fully appeared: the next queued one, if any, is shown.
        /// </summary>
        public void PreviousMessageAnimationFinished()
        {
            _isMessageAnimating = false;
            ShowNextMessage();
        }

        public void ScrollToEnd() => _scrollViewer?.ScrollToEnd();

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ButtonsPanel = GetTemplateChild(ButtonsPanelPartName) as ButtonsPanel;
            _scrollViewer = GetTemplateChild(ScrollViewerPartName) as ScrollViewer;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            IsUnloaded = false;
            ChatSynchronizer.AddChatControl(this);
            ShowNextMessage();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            IsUnloaded = true;
            // A presenter unloaded mid-reveal never reports back, so the queue must not wait on it.
            _isMessageAnimating = false;
            ChatSynchronizer.RemoveChatControl(this);
        }

        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
            }

            Reset();
            if (newValue == null)
            {
                return;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnItemsSourceCollectionChanged;
            }

            foreach (var message in newValue)
            {
                _queue.Enqueue(message);
            }

            ShowNextMessage();
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var message in e.NewItems)
                    {
                        _queue.Enqueue(message);
                    }

                    ShowNextMessage();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var message in e.OldItems)
                    {
                        Messages.Remove(message);
                        _displayedMessages.Remove(message);
                    }

                    break;
                default:
                    OnItemsSourceChanged(null, ItemsSource);
                    break;
            }
        }

        private void Reset()
        {
            _queue.Clear();
            _displayedMessages.Clear();
            _isMessageAnimating = false;
            Messages.Clear();
        }

        /// <summary>
        /// Moves one queued message to <see cref="Messages"/> unless another is still appearing.
        /// </summary>
        private void ShowNextMessage()
        {
            if (_isMessageAnimating || _queue.Count == 0 || IsUnloaded)
            {
                return;
            }

            var message = _queue.Dequeue();
            _isMessageAnimating = true;
            if (IsSingleMessageVisibleMode)
            {
                Messages.Clear();
            }

            Messages.Add(message);
        }
    }
}
