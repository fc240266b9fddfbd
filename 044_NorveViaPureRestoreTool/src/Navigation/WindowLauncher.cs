/*
 * Shows WPF windows and dialogs on the UI thread. Views and view models are created through the
 * Unity container, and an already visible window with the same view type and unique info is reused
 * instead of a new one being built. New windows get the standard icon and, unless preloaded, are
 * registered as visible and have their window state watched. Non-modal windows are queued
 * asynchronously and raise any modal child to the front. Dialogs run synchronously and report
 * their DialogResult. Parent-modal dialogs are recorded against their parent for as long as they
 * are open.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Navigation
{
    public sealed class WindowLauncher
    {
        private readonly IRegionManager _regionManager;
        private readonly IUnityContainer _container;
        private readonly WindowStateToViewActivationStateBinder _windowStateToViewActivationStateBinder;
        /// <summary>
        /// Both lazies resolve from the container on first use and are then shared by every show
        /// path.
        /// </summary>
        private readonly Lazy<VisibleWindows> _visibleWindows;
        private readonly Lazy<WindowsWithModalChilds> _windowsWithModalChilds;

        public WindowLauncher(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
            _regionManager = _container.Resolve<IRegionManager>();
            _windowStateToViewActivationStateBinder = container.Resolve<WindowStateToViewActivationStateBinder>();
            _visibleWindows = new Lazy<VisibleWindows>(() => _container.Resolve<VisibleWindows>());
            _windowsWithModalChilds = new Lazy<WindowsWithModalChilds>(() => _container.Resolve<WindowsWithModalChilds>());
        }

        /// <summary>
        /// View and view model both come from the container, and the window is only built inside
        /// the UI-thread callback when no matching visible window exists.
        /// </summary>
        public void ShowWindow<TView, TViewModel>(Action<WindowPresentationOptions> customizeOptions = null, Action<Window> postShowAction = null, string uniqueWindowInfo = null)
            where TView : Window
        {
            Func<Window> createWindow = ResolveWindowFromContainer<TView, TViewModel>;
            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        /// <summary>
        /// The view comes from the container but its DataContext comes from createViewModel, which
        /// is only called when a new window is actually built.
        /// </summary>
        public void ShowWindow<TView, TViewModel>(Func<TViewModel> createViewModel, Action<WindowPresentationOptions> customizeOptions = null,
            Action<Window> postShowAction = null, string uniqueWindowInfo = null)
            where TView : Window
        {
            Guard.ArgumentIsNotNull(createViewModel);

            Func<Window> createWindow = () =>
            {
                var window = _container.Resolve<TView>();
                window.DataContext = createViewModel();
                return window;
            };

            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        private void ShowWindow<TView>(Func<Window> createWindow, RegionContextParameters regionContextParameters = null,
            Action<WindowPresentationOptions> customizeOptions = null, Action<Window> postShowAction = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            Guard.ArgumentIsNotNull(createWindow);

            // All window work happens inside this callback handed to Executers.InUiAsync, and the
            // caller gets nothing back.
            Executers.InUiAsync(() =>
            {
                var options = WindowPresentationOptions.DefaultOptionsForWindow();
                // Options start from the window defaults, and the caller may change them before
                // the window is shown.
                customizeOptions?.Invoke(options);
                SetRegionContextParameters(_regionManager, regionContextParameters);
                var window = GetOrCreateVisibleWindow<TView>(createWindow, uniqueWindowInfo);
                window.ShowWithOptions(options);
                // Raises any modal child that ShowDialogModalForParent recorded for this window,
                // so it stays above the window just shown.
                _windowsWithModalChilds.Value.BringToFrontModalChild(window);
                postShowAction?.Invoke(window);
            });
        }

        private static void SetRegionContextParameters(IRegionManager regionManager, RegionContextParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }

            regionManager.Regions[parameters.RegionName].Context = parameters.ContextParameters;
        }

        /// <summary>
        /// Returns true only when DialogResult is true; false and null both give false.
        /// </summary>
        public bool ShowDialog<TView, TViewModel>(Action<WindowPresentationOptions> customizeOptions = null, string uniqueWindowInfo = null) where TView : Window
        {
            Func<Window> createWindow = ResolveWindowFromContainer<TView, TViewModel>;
            return ShowDialog<TView>(createWindow, customizeOptions, uniqueWindowInfo);
        }

        private bool ShowDialog<TView>(Func<Window> windowFactory, Action<WindowPresentationOptions> customizeOptions = null,
            string uniqueWindowInfo = null) where TView : Window
        {
            // Runs through InUiSync so the DialogResult read after ShowWithOptions can be returned
            // to the caller.
            return Executers.InUiSync(() =>
            {
                var options = WindowPresentationOptions.DefaultOptionsForDialog();
                customizeOptions?.Invoke(options);
                // A matching visible dialog is reused rather than a second one created.
                var window = GetOrCreateVisibleWindow<TView>(windowFactory, uniqueWindowInfo);
                window.ShowWithOptions(options);
                return window.DialogResult.HasValue && window.DialogResult.Value;
            });
        }

        public void ShowDialogModalForParent<TWindow>(Window parentWindow, Func<TWindow> createDialog, Action<TWindow> showDialog)
            where TWindow : Window
        {
            Guard.ArgumentIsNotNull(createDialog);
            Guard.ArgumentIsNotNull(showDialog);

            // Runs synchronously, so the parent stays recorded as having this modal child for as
            // long as showDialog runs.
            Executers.InUiSync(() =>
            {
                // Unlike the show paths above, this always builds a new window. The cast back to
                // TWindow holds because createDialog returns a TWindow.
                var window = (TWindow)CreateWindowAndRegisterAsVisible<TWindow>(createDialog);
                // A null parent leaves the dialog unowned and skips modal-child tracking in both
                // places.
                window.Owner = parentWindow;
                if (parentWindow != null)
                {
                    _windowsWithModalChilds.Value.Add(parentWindow, window);
                    ViewLauncherTrace.Tracer.TraceInformation(
                        $"Showing dialog that is modal for parent {parentWindow.GetType().FullName}");
                }

                try
                {
                    showDialog(window);
                }
                finally
                {
                    // This runs even when showDialog throws, so the parent never keeps a record
                    // pointing at a closed child.
                    if (parentWindow != null)
                    {
                        _windowsWithModalChilds.Value.Remove(parentWindow);
                        ViewLauncherTrace.Tracer.TraceInformation(
                            $"Closing dialog that is modal for parent {parentWindow.GetType().FullName}");
                    }
                }
            });
        }

        public NorveVia.UI.Core.Option<Window> TryGetVisibleWindow<TView>(string uniqueWindowInfo = null)
            where TView : FrameworkElement
        {
            // FindWindow's result is wrapped as an Option and lifted to its Window, so no match
            // gives an empty Option.
            return _visibleWindows.Value.FindWindow<TView>(uniqueWindowInfo).Optional().Lift(w => w.Window);
        }

        public Window GetOrCreateVisibleWindow<TView>(Func<Window> createWindow, string uniqueWindowInfo = null)
            where TView : FrameworkElement
        {
            // createWindow is only called when no visible window matches TView and
            // uniqueWindowInfo.
            return TryGetVisibleWindow<TView>(uniqueWindowInfo).UnwrapOrCreate(() => CreateWindowAndRegisterAsVisible<TView>(createWindow, uniqueWindowInfo));
        }

        public Window CreateWindowAndRegisterAsVisible<TView>(Func<Window> createWindow, string uniqueWindowInfo = null)
            where TView : class
        {
            var window = createWindow();
            // The icon is set even on preloaded windows, which return here without being
            // registered as visible or having their state watched.
            WindowIconManager.SetWindowIcon(window);
            if (window.IsPreloaded())
            {
                return window;
            }

            // Registered under TView and uniqueWindowInfo, the same pair TryGetVisibleWindow later
            // searches for.
            _visibleWindows.Value.RegisterWindow<TView>(window, VisibleWindowType.MainWindow, uniqueWindowInfo);
            _windowStateToViewActivationStateBinder.StartWatchingWindowState(window);
            return window;
        }

        private Window ResolveWindowFromContainer<TView, TViewModel>()
            where TView : Window
        {
            // The view is resolved first; assigning DataContext afterwards replaces any
            // DataContext the view set while being constructed.
            var view = _container.Resolve<TView>();
            view.DataContext = _container.Resolve<TViewModel>();
            return view;
        }
    }
}
