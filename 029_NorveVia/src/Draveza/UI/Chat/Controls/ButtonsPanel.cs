using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Chat.Behaviors;
using NorveVia.Kis.UI.Chat.Localization;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.Chat.Controls
{
    /// <summary>
    /// Класс отвечает за отображение кнопок для <see cref="ChatControl"/>. Используется для управления виджетом.
    /// </summary>
    public sealed class ButtonsPanel : Control, INotifyPropertyChanged
    {
        public static readonly DependencyProperty IsSkipButtonProperty = DependencyProperty.RegisterAttached(
            "IsSkipButton", 
            typeof(bool), 
            typeof(ButtonsPanel), 
            new PropertyMetadata(OnIsSkipButtonChanged));

        public static readonly DependencyProperty IsDefaultButtonProperty = DependencyProperty.RegisterAttached(
            "IsDefaultButton", 
            typeof(bool), 
            typeof(ButtonsPanel), 
            new PropertyMetadata(OnIsDefaultButtonChanged));

        public static readonly DependencyProperty ButtonStyleProperty =
            DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(ButtonsPanel));

        public static readonly DependencyProperty SkipButtonStyleProperty =
            DependencyProperty.Register("SkipButtonStyle", typeof(Style), typeof(ButtonsPanel));

        public static readonly DependencyProperty DefaultButtonStyleProperty =
            DependencyProperty.Register("DefaultButtonStyle", typeof(Style), typeof(ButtonsPanel));

        /// <summary>
        /// Стандартное для wpf свойство Attached property не позволяет использовать коллекцию, как тип передаваемых в него данных.
        /// По этому для получения списка кнопок, в классе реализовано отдельное свойство, получения значения свойства 
        /// Attached property, используя <see cref="GetButtons"/> и <see cref="SetButtons"/>
        /// </summary>
        private static readonly DependencyProperty ButtonsProperty =
            DependencyProperty.RegisterAttached("ButtonsInternal", typeof(ButtonCollection), typeof(ButtonsPanel));
        
        private Button _defaultButton;
        private Button _skipButton;
        private FrameworkElement _buttonsPanel;
        private FrameworkElement _mainPanel;

        private const string MainPanelName = "PART_Panel";
        private const string ButtonsPanelName = "PART_ButtonsPanel";

        private static DependencyObject _lastButtonsSource; // крайняя надпись, с которой пришли кнопки
        private static readonly DependencyPropertyDescriptor VisibilityPropertyDescriptor;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Controls");
        
        static ButtonsPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonsPanel), new FrameworkPropertyMetadata(typeof(ButtonsPanel)));

            // A single descriptor serves all buttons. AddValueChanged and RemoveValueChanged must
            // be paired per button and handler, as ApplyButtons does.
            VisibilityPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(VisibilityProperty, typeof(Button));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _buttonsPanel = (FrameworkElement)GetTemplateChild(ButtonsPanelName);
            _mainPanel = (FrameworkElement)GetTemplateChild(MainPanelName);

            // The control template must contain both named parts. The visibility and
            // flow-direction code dereferences them without checks.
            Guard.IsNotNull(_buttonsPanel, $"Panel '{ButtonsPanelName}' not found.");
            Guard.IsNotNull(_mainPanel, $"Panel '{MainPanelName}' not found.");

            SetButtonPanelFlowDirection();
            // The panel starts collapsed and stays that way until ApplyButtons finds a visible
            // button.
            SetPanelVisibility(false);
        }

        /// <summary>
        /// Позволяет определить является ли кнопка кнопкой пропуска (см <see cref="ButtonCommandParameterType.Skip"/>).
        /// </summary>
        public static bool GetIsSkipButton(DependencyObject d)
        {
            return (bool)d.GetValue(IsSkipButtonProperty);
        }

        public static void SetIsSkipButton(DependencyObject d, bool value)
        {
            d.SetValue(IsSkipButtonProperty, value);
        }

        /// <summary>
        /// Вызывается при изменении флага <see cref="IsSkipButtonProperty"/>.
        /// </summary>
        private static void OnIsSkipButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A flag set before the button sits under a ChatControl is ignored here. Refresh in
            // ApplyButtons picks it up later. This path restyles the buttons but does not
            // recompute panel visibility.
            var chatControl = d.FindVisualParent<ChatControl>();
            if (chatControl == null)
            {
                return;
            }

            chatControl.ButtonsPanel.Refresh(GetButtons(chatControl.ButtonsPanel));
        }


        /// <summary>
        /// Позволяет определить является ли кнопка кнопкой по умолчанию (см <see cref="ButtonCommandParameterType.Default"/>).
        /// </summary>
        public static bool GetIsDefaultButton(DependencyObject d)
        {
            return (bool)d.GetValue(IsDefaultButtonProperty);
        }

        public static void SetIsDefaultButton(DependencyObject d, bool value)
        {
            d.SetValue(IsDefaultButtonProperty, value);
        }

        /// <summary>
        /// Вызывается при изменении флага <see cref="IsDefaultButtonProperty"/>.
        /// </summary>
        private static void OnIsDefaultButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chatControl = d.FindVisualParent<ChatControl>();
            if (chatControl == null)
            {
                return;
            }

            chatControl.ButtonsPanel.Refresh(GetButtons(chatControl.ButtonsPanel));
        }

        /// <summary>
        /// Стиль очередной кнопки.
        /// </summary>
        public Style ButtonStyle
        {
            get
            {
                return (Style)GetValue(ButtonStyleProperty);
            }
            set
            {
                SetValue(ButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Стиль кнопки пропуска (<see cref="ButtonCommandParameterType.Skip"/>).
        /// </summary>
        public Style SkipButtonStyle
        {
            get
            {
                return (Style)GetValue(SkipButtonStyleProperty);
            }
            set
            {
                SetValue(SkipButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Стиль кнопки по умолчанию (<see cref="ButtonCommandParameterType.Default"/>).
        /// </summary>
        public Style DefaultButtonStyle
        {
            get
            {
                return (Style)GetValue(DefaultButtonStyleProperty);
            }
            set
            {
                SetValue(DefaultButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Получения значения присоединяемого свойства <see cref="ButtonsProperty"/>.
        /// </summary>
        /// <param name="d">Визуальный элемент, к которому присоеденено свойство <see cref="ButtonsProperty"/>.</param>
        public static ButtonCollection GetButtons(DependencyObject d)
        {
            return (ButtonCollection)d.GetValue(ButtonsProperty);
        }

        /// <summary>
        /// Задает значения присоединяемого свойства <see cref="ButtonsProperty"/>.
        /// </summary>
        /// <param name="d">Визуальный элемент, к которому присоеденено свойство <see cref="ButtonsProperty"/>.</param>
        /// <param name="value">Значение <see cref="ButtonsProperty"/>.</param>
        public static void SetButtons(DependencyObject d, ButtonCollection value)
        {
            Tracer.TraceInformation($"Chat ButtonPanel.SetButtons: {DumpButtonsSource(d)}; {DumpButtons(value)}");

            // This holds a strong reference to the last source element, and it decides which
            // deferred apply is allowed to run.
            _lastButtonsSource = d;

            d.SetValue(ButtonsProperty, value);

            // применяем кнопки непосредственно после установки
            var fe = d as FrameworkElement;
            // The value is also kept on the source element itself. An unloaded FrameworkElement
            // defers the apply to its first Loaded event, and the handler unsubscribes itself so
            // it runs once. Any other DependencyObject applies immediately.
            if (fe != null && !fe.IsLoaded)
            {
                // применяем кнопки только после Loaded
                // иначе могут не работать Binding-и
                // чтобы не оставлять обработчик - также можно было бы подписаться в классах-холдерах кнопок ButtonPresenter и т.д
                void FeOnLoaded(object a, RoutedEventArgs _)
                {
                    fe.Loaded -= FeOnLoaded;
                            
                    ApplyButtons(d, value);
                };

                fe.Loaded += FeOnLoaded; 
            }
            else
            {
                // для PropertyTree кнопки всё равно будут пытаться установиться дважды
                // первый раз сработает явный вызов, второй - при обработке свойства AssociatedObject в PropertyTreeViewModel.RefreshProperties()
                ApplyButtons(d, value);
            }
        }

        private static void ApplyButtons(DependencyObject d, ButtonCollection value)
        {
            Tracer.TraceInformation($"Chat ButtonPanel.ApplyButtons: {DumpButtonsSource(d)}; {DumpButtons(value)}");

            // The static _lastButtonsSource is shared by every ButtonsPanel, so only the element
            // that called SetButtons most recently may apply. A Loaded-deferred apply from an
            // earlier source is dropped here, even if that source loads later.
            if (!ReferenceEquals(_lastButtonsSource, d))
            {
                Tracer.TraceInformation($"Chat ButtonPanel.ApplyButtons: {DumpButtonsSource(d)}; skip apply since it's not the last source");
                return;
            }

            var chatControl = d.FindVisualParent<ChatControl>();
            if (chatControl != null)
            {
                var oldButtons = GetButtons(chatControl.ButtonsPanel);
                // Old buttons are detached before the new set replaces them. Otherwise they would
                // keep pushing messages and their Visibility changes would still drive this
                // panel's visibility.
                oldButtons?.ForEach(button =>
                           {
                               PushUserMessageBehavior.SetIsEnabled(button, false);
                               VisibilityPropertyDescriptor.RemoveValueChanged(button, chatControl.ButtonsPanel.OnButtonVisibilityChanged);
                           });

                // The collection must be stored on the panel before Refresh, because the
                // IsSkipButton and IsDefaultButton change handlers read it back from the panel
                // with GetButtons.
                chatControl.ButtonsPanel.SetValue(ButtonsProperty, value); // setter заметно растолстеет при сохранении buttons в локальную переменную

                var buttonsDataContext = (d as FrameworkElement)?.DataContext;
                value?.ForEach(button =>
                                   {
                                       // Buttons take the source element's DataContext so their
                                       // bindings resolve against the message that supplied them.
                                       // This is null when the source is not a FrameworkElement.
                                       button.DataContext = buttonsDataContext;
                                       button.FlowDirection = chatControl.FlowDirection; // button.FlowDirection не наследуется наследуется (почему-то) => чб не было разрыва направления строки => выставляем явно тут
                                       PushUserMessageBehavior.SetIsEnabled(button, true);
                                       // Pressing any applied button also collapses the whole
                                       // panel.
                                       PushUserMessageBehavior.SetAdditionalAction(button, () => chatControl.ButtonsPanel.SetPanelVisibility(false));
                                       VisibilityPropertyDescriptor.AddValueChanged(button, chatControl.ButtonsPanel.OnButtonVisibilityChanged);
                                   });
            
                // Refresh has to run before RefreshPanelVisibility, because visibility is computed
                // from SkipButton, DefaultButton and Buttons as Refresh leaves them.
                chatControl.ButtonsPanel.Refresh(value);
                chatControl.ButtonsPanel.RefreshPanelVisibility();
            }
        }

        public Button DefaultButton
        {
            get => _defaultButton;
            private set
            {
                // Notification is raised only when the reference changes, so re-applying the same
                // button raises nothing.
                if (!ReferenceEquals(_defaultButton, value))
                {
                    _defaultButton = value;
                    RaisePropertyChanged(nameof(DefaultButton));
                }
            }
        }

        public Button SkipButton
        {
            get => _skipButton;
            private set
            {
                if (!ReferenceEquals(_skipButton, value))
                {
                    _skipButton = value;
                    RaisePropertyChanged(nameof(SkipButton));
                }
            }
        }

        /// <summary>
        /// This is only valid after OnApplyTemplate. Before that, _mainPanel is null.
        /// </summary>
        public bool IsPanelVisible => _mainPanel.Visibility == Visibility.Visible;

        /// <summary>
        /// Нажимает кнопку по умолчанию на панели.
        /// Проверяет, можно ли нажать кнопку <see cref="IsDefaultButtonClickable"/>.
        /// В случае ошибки кидает исключение.
        /// </summary>
        public void PressDefaultButton()
        {
            Guard.Assert(IsDefaultButtonClickable(), "defaultButton.Command.CanExecute(parameter: null)");
            // This executes the command directly and does not raise the button's Click. Anything
            // hooked only to Click does not run.
            DefaultButton.Command.Execute(null);
        }
        
        /// <summary>
        /// Возвращает, можно ли в данный момент нажимать кнопку по умолчанию.
        /// Кнопка "по умолчанию" на панели - не всегда SkipButton. Panel Headers - это проверяют.
        /// Реализовано так, чтобы можно было быстро "сосчитать" раза в три, а не дергать отдельно IsPanelVisible и DefaultButton.Command.CanExecute.
        /// </summary>
        public bool IsDefaultButtonClickable()
        {
            // Preconditions are the UI thread, a visible panel and a non-null DefaultButton. The
            // null parameter matches the one PressDefaultButton passes to Execute.
            Guard.AssertIsUiThread();
            Guard.Assert(IsPanelVisible);

            var defaultButton = DefaultButton;
            Guard.IsNotNull(defaultButton, "defaultButton != null");
            return defaultButton.Command.CanExecute(null);
        }

        public ObservableCollection<Button> Buttons { get; } = new ObservableCollection<Button>();

        private void Refresh(ButtonCollection buttons)
        {
            if (buttons == null || buttons.Count == 0)
            {
                Reset();
                return;
            }

            // Every button first gets ButtonStyle. The skip and default buttons are then restyled
            // over it, so a button flagged as both ends up with DefaultButtonStyle.
            buttons.ForEach(b => b.Style = ButtonStyle);

            // SingleOrDefault throws InvalidOperationException if more than one button is flagged,
            // so each set may hold at most one skip button and one default button.
            SkipButton = buttons.SingleOrDefault(GetIsSkipButton);
            if (SkipButton != null)
            {
                SkipButton.Style = SkipButtonStyle;
            }

            DefaultButton = buttons.SingleOrDefault(GetIsDefaultButton);
            if (DefaultButton != null)
            {
                DefaultButton.Style = DefaultButtonStyle;
            }

            // The default button always comes first, and the skip button is left out of Buttons.
            // For example, buttons A, Skip, Def become Def, A. With no default button flagged, the
            // first entry is null.
            Buttons.Clear();
            Buttons.Add(DefaultButton);
            Buttons.AddRange(buttons.Except(new[] { SkipButton, DefaultButton }));
        }

        private void Reset()
        {
            SkipButton = null;
            DefaultButton = null;
            Buttons.Clear();
        }

        /// <summary>
        /// Задает направление отображения кнопок в ButtonsPanel. ButtonsPanel.FlowDirection устанавливается в FlowDirection.LeftToRight, т.к. 
        /// данное направление влияет на порядок, в котором яваскрипт отображает сообщения.
        /// Для отображения кнопок панели используется внутренняя панель (_buttonsPanel).
        /// </summary>
        private void SetButtonPanelFlowDirection()
        {
            // The inner panel always gets the opposite of this control's direction: LeftToRight
            // here gives RightToLeft there. This runs only when the template is applied, so later
            // FlowDirection changes are not mirrored.
            FlowDirection newFlowDirection = FlowDirection == FlowDirection.LeftToRight ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            _buttonsPanel.FlowDirection = newFlowDirection;
        }

        /// <summary>
        /// Устанавливает видимость основной панели ButtonsPanel в зависимости от того, есть ли на панели кнопки, видимость которых установлены в Visible.
        /// Панель видна, только если есть видимые кнопки.
        /// Панель также видна, если на ней есть кнопка пропуска или кнопка по умолчанию. Это сделано, для того, чтобы при переходе состояний в 
        /// MessagePresenter, кнопка пропуска не пропадала, а заменялась на кнопку по умолчанию (см. переход состояний AcceptButton в
        /// IpmMessagePresenter for ch2).
        /// </summary>
        private void RefreshPanelVisibility()
        {
            // The null-conditional inside Any is needed because Buttons can start with a null
            // entry when there is no default button.
            bool hasVisibleButtons = SkipButton?.Visibility == Visibility.Visible || DefaultButton?.Visibility == Visibility.Visible || Buttons.Any(button => button?.Visibility == Visibility.Visible);

            SetPanelVisibility(hasVisibleButtons);
        }

        /// <summary>
        /// Устанавливает видимость основной панели ButtonsPanel.
        /// </summary>
        /// <param name="visible">Видимость панели.</param>
        private void SetPanelVisibility(bool visible)
        {
            _mainPanel.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnButtonVisibilityChanged(object sender, EventArgs e)
        {
            RefreshPanelVisibility();
        }

        private void RaisePropertyChanged(params string[] properties)
        {
            Guard.ArgumentIsNotNull(properties);

            foreach (string property in properties)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }
        }

        private static string DumpButtonsSource(DependencyObject buttonsSource)
        {
            var sb = new StringBuilder("ButtonsSource: ");
            sb.Append('[');
            // Hash codes let log lines from SetButtons and a later deferred ApplyButtons be
            // matched to the same source, presenter and DataContext.
            sb.Append($"Hash={buttonsSource.GetHashCode()}");
            sb.Append($", Type={buttonsSource.GetType().Name}");

            if (buttonsSource is FrameworkElement fe)
            {
                sb.Append($", IsLoaded={fe.IsLoaded}");
            }

            sb.Append(']');

            var msgPresenter = buttonsSource.FindVisualParent<MessagePresenter>();
            if (msgPresenter != null)
            {
                sb.Append($"; MessagePresenter: [Hash={msgPresenter.GetHashCode()}]");

                var dc = msgPresenter.DataContext;
                if (dc != null)
                {
                    sb.Append($"; DataContext: [Hash={dc.GetHashCode()}, Type={dc.GetType().Name}]");
                }
            }

            return sb.ToString();
        }

        private static string DumpButtons(ButtonCollection buttons)
        {
            return "Buttons: " + (buttons == null
                       ? "Null"
                       : buttons.Count == 0
                           ? "Empty"
                           : string.Join("; ", buttons.Select(DumpButton)));
        }

        private static string DumpButton(Button button)
        {
            var sb = new StringBuilder();
            sb.Append('[');
            
            sb.Append($"Hash={button.GetHashCode()}");
            if (button.Content != null)
            {
                sb.Append($", Content='{button.Content}'");
            }

            sb.Append($", IsLoaded={button.IsLoaded}");
            sb.Append($", IsDefaultButton={GetIsDefaultButton(button)}");
            sb.Append($", IsSkipButton={GetIsSkipButton(button)}");

            sb.Append(']');

            return sb.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
