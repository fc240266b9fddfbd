/*
 * View replacer that passes on main-window visual-state requests from whichever view it currently
 * hosts. Each time the shown view changes, it unsubscribes from the old view's
 * MainWindowVisualStateUpdateRequested and subscribes to the new one's, both through
 * FrameworkElementActionExecutor. It then re-raises those requests as its own event. Dispose
 * removes the subscription on the current content. When asked for the desired visual state, it
 * queries the current content and falls back to a default configuration. ViewReplacerFactory
 * creates one of these for any FrameworkElement view type.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Log.Extensions;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Common.ViewReplacement;
using NorveVia.Platform.UI.Shell.MainWindow.Services;

namespace NorveVia.Kis.UI.ViewReplacement
{
    public class ViewReplacer<TView> : ViewReplacerBase<TView>, IMainWindowVisualStateAware, IMainWindowVisualStateUpdateAware
        where TView : FrameworkElement
    {
        #region Events

        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public event DataEventHandler<MainWindowVisualStateConfiguration> MainWindowVisualStateUpdateRequested = EmptyDelegate.For<DataEventHandler<MainWindowVisualStateConfiguration>>();

        #endregion

        #region Constructor

        public ViewReplacer(IViewReplacementController viewReplacementController, Func<TView> replaceableViewFactory, ViewNavigationEvents viewNavigationEvents)
            : base(viewReplacementController, replaceableViewFactory, viewNavigationEvents)
        { }

        #endregion

        #region Public methods

        public override void Dispose()
        {
            // Unhooks from the hosted content before base disposal, so the content's event no
            // longer holds a delegate pointing at this replacer.
            FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowVisualStateUpdateAware>(
                this.ContentControl.Content,
                view => view.MainWindowVisualStateUpdateRequested -= OnMainWindowVisualStateUpdateRequested);

            base.Dispose();
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            var result = FrameworkElementActionExecutor.GetValueFromElementOrContext<IMainWindowVisualStateAware, MainWindowVisualStateConfiguration>(
                    this.ContentControl.Content,
                    view => view.GetDesiredMainWindowVisualState());

            // When the content supplies no configuration, returns a Default-type configuration
            // built with this replacer.
            return result ?? new MainWindowVisualStateConfiguration(null, this, MainWindowVisualType.Default);
        }

        #endregion

        #region Protected methods

        protected override void OnUpdateView(object previousView, object currentView)
        {
            // The old view is unhooked before the new one is hooked, so requests from a replaced
            // view are no longer forwarded. The base handling runs only after both steps.
            if (previousView != null)
            {
                FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowVisualStateUpdateAware>(
                                    previousView,
                                    view => view.MainWindowVisualStateUpdateRequested -= OnMainWindowVisualStateUpdateRequested);
            }

            if (currentView != null)
            {
                FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowVisualStateUpdateAware>(
                                    currentView,
                                    view => view.MainWindowVisualStateUpdateRequested += OnMainWindowVisualStateUpdateRequested);
            }

            base.OnUpdateView(previousView, currentView);
        }

        #endregion

        #region Private methods

        private void OnMainWindowVisualStateUpdateRequested(object sender, DataEventArgs<MainWindowVisualStateConfiguration> e)
        {
            // Re-raises with the original sender and args unchanged.
            this.MainWindowVisualStateUpdateRequested(sender, e);
        }

        #endregion
    }

    public sealed class ViewReplacerFactory : IViewReplacerFactory
    {
        public IViewReplacer<TView> CreateInstance<TView>(IViewReplacementController viewReplacementController, Func<TView> replaceableViewFactory, ViewNavigationEvents viewNavigationEvents) where TView : FrameworkElement
        {
            return new ViewReplacer<TView>(viewReplacementController, replaceableViewFactory, viewNavigationEvents);
        }
    }
}
