/*
 * Hosts a balloon notification in a popup window of kind Balloon, using the position and placement
 * services passed to the base class. The constructor checks the view info, sets a close timeout of
 * 15 and loads the XAML. It then binds the given view model as data context and places the view
 * object from the view info inside ContentControl. AutoClose stays false until the window has
 * loaded. The XAML context menu gets the same data context because a WPF context menu does not
 * inherit it from the window.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Visuals;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Balloons.View
{
    /// <summary>
    /// Interaction logic for BalloonWindow.xaml
    /// </summary>
    public partial class BalloonWindow : NorveVia.Ksde.UI.Visuals.PopupWindow
    {
        /// <summary>
        /// A dependency property, so XAML can bind to it or trigger on it; its default is false.
        /// </summary>
        public static readonly DependencyProperty AutoCloseProperty =
            DependencyProperty.Register("AutoClose", typeof(bool), typeof(BalloonWindow), new PropertyMetadata(false));

        private readonly BalloonViewModel _viewModel;

        public BalloonWindow(BalloonViewInfo balloonView, NotificationPositionService notificationPositionService, PopupWindowPlacementService popupWindowPlacementService, BalloonViewModel viewModel)
            : base(notificationPositionService, popupWindowPlacementService, PopupWindowKind.Balloon)
        {
            Guard.ArgumentIsNotNull(balloonView, nameof(balloonView));

            // Default value; callers can change it through the public setter after construction.
            CloseTimeout = 15;

            InitializeComponent();

            _viewModel = viewModel;

            DataContext = viewModel;
            BalloonView = balloonView.View;

            // A null View passes the guard, which checks only the view info, and leaves the
            // content area empty.
            ContentControl.Content = BalloonView;
            WindowIconManager.SetWindowIcon(this);

            // Loaded fires after the window is laid out, so AutoClose is false while the window is
            // built and first shown.
            Loaded += (sender, args) => AutoClose = true;

            // FindResource throws if no resource has this key, so the XAML must define
            // BalloonContextMenu.
            var contextMenu = (System.Windows.Controls.ContextMenu)FindResource("BalloonContextMenu");
            contextMenu.DataContext = DataContext;
        }

        public bool AutoClose
        {
            get => (bool)GetValue(AutoCloseProperty);
            set => SetValue(AutoCloseProperty, value);
        }

        public object BalloonView { get; }

        public uint CloseTimeout { get; set; }

        public ICommand DontShowAgainCommand { get; private set; }
        public ICommand RestoreAllCommand { get; private set; }
    }
}
