using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// A place of the UI that shows one view at a time. Navigating to a view creates it once and
    /// keeps it; forward navigation pushes the view's name on the history, navigating back pops it.
    /// The views involved are told (<see cref="INavigationAware"/>) and take the navigation's
    /// parameters (<see cref="INavigationAware{TParameters}"/>), both the view and its view model.
    /// </summary>
    public sealed class Region : IEnumerable<RegionView>
    {
        private readonly IRegionViewFactory _viewFactory;

        internal Region(string name, IRegionViewFactory viewFactory)
        {
            Name = Guard.EnsureArgumentIsNotNullOrEmpty(name);
            _viewFactory = Guard.EnsureArgumentIsNotNull(viewFactory);
        }

        public event EventHandler<NavigateEventArgs> Navigating;

        public event EventHandler<NavigateEventArgs> Navigated;

        public event EventHandler<ViewChangedEventArgs> ActiveViewChanged;

        public string Name { get; }

        public RegionHost Host { get; } = new RegionHost();

        public RegionCache Views { get; } = new RegionCache();

        public RegionHistory History { get; } = new RegionHistory();

        public RegionContext Context { get; } = new RegionContext();

        public RegionView ActiveView { get; private set; }

        public bool IsViewActive(string viewName) => ActiveView != null && ActiveView.Name == viewName;

        public bool CanNavigateBack() => History.Count > 1;

        public RegionView Navigate<TView>() where TView : FrameworkElement => Navigate(typeof(TView).FullName);

        public RegionView Navigate<TView, TParameters>(TParameters parameters = default) where TView : FrameworkElement =>
            Navigate(typeof(TView).FullName, parameters);

        public RegionView Navigate(string viewName, object parameters = null) =>
            RequestNavigate(viewName, parameters, NavigationDirection.Forward).View;

        /// <summary>
        /// Back to the previous view of the history; null when there is none.
        /// </summary>
        public RegionView NavigateBack()
        {
            if (!CanNavigateBack())
            {
                return null;
            }

            // Views that asked to be passed over on the way back are skipped.
            var target = History.Skip(1).FirstOrDefault(name => Views.TryFind(name) is not { } view || !GetOptions(view).SkipOnBackNavigation)
                         ?? History.Previous;
            return RequestNavigate(target, null, NavigationDirection.Back).View;
        }

        /// <summary>
        /// Back to the view TView of the history, dropping the views above it; a forward navigation
        /// to it when the history lacks it.
        /// </summary>
        public RegionView NavigateBack<TView, TParameters>(TParameters parameters = default) where TView : FrameworkElement
        {
            var viewName = typeof(TView).FullName;
            return History.Contains(viewName) && History.Current != viewName
                ? RequestNavigate(viewName, parameters, NavigationDirection.Back).View
                : Navigate(viewName, parameters);
        }

        /// <summary>
        /// Removes the view from the region and its history; an active view is left in place.
        /// </summary>
        public bool Remove(string viewName)
        {
            if (IsViewActive(viewName))
            {
                return false;
            }

            History.Remove(viewName);
            return Views.Remove(viewName);
        }

        /// <summary>
        /// Empties the region: no active view, no history, no views.
        /// </summary>
        public void Clear()
        {
            var oldView = ActiveView;
            ActiveView = null;
            if (Host.IsInitialized)
            {
                Host.SetHostView(null);
            }

            History.Clear();
            Views.Clear();
            if (oldView != null)
            {
                ActiveViewChanged?.Invoke(this, new ViewChangedEventArgs(Name, oldView, null));
            }
        }

        public IEnumerator<RegionView> GetEnumerator() => Views.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal NavigationResult RequestNavigate(string viewName, object parameters, NavigationDirection direction)
        {
            Guard.ArgumentIsNotNullOrEmpty(viewName);
            var source = ActiveView;
            var args = new NavigateEventArgs(Name, source?.Name, viewName, direction);
            Navigating?.Invoke(this, args);
            if (args.Cancel)
            {
                Tracer.TraceInformation($"Navigation of {Name} to {viewName} cancelled");
                return new NavigationResult(NavigationOutcome.Cancelled, source);
            }

            RegionView target;
            try
            {
                target = Views.TryFind(viewName) ?? new RegionView(viewName, _viewFactory.CreateView(viewName));
                Views.Add(target);
            }
            catch (Exception e)
            {
                Tracer.TraceError($"Navigation of {Name} to {viewName} failed: {e}");
                return new NavigationResult(NavigationOutcome.Failed, source, e);
            }

            var sourceOptions = source != null && source != target ? GetOptions(source) : null;
            if (sourceOptions?.CanNavigateFrom == NavigateFromPermission.Deny)
            {
                Tracer.TraceInformation($"Navigation of {Name} from {source.Name} to {viewName} denied by the source");
                return new NavigationResult(NavigationOutcome.Cancelled, source);
            }

            var context = new NavigationContext(this, source, target, direction, parameters);
            if (parameters != null)
            {
                SetParameters(target.View, parameters);
                SetParameters(target.ViewModel, parameters);
            }

            if (source == target)
            {
                return new NavigationResult(NavigationOutcome.NoOp, target);
            }

            if (source != null)
            {
                (source.View as INavigationAware)?.OnNavigatedFrom(context);
                (source.ViewModel as INavigationAware)?.OnNavigatedFrom(context);
            }

            if (direction == NavigationDirection.Back)
            {
                var index = History.IndexOf(viewName);
                if (index > 0)
                {
                    History.PopRange(index);
                }
            }
            else
            {
                if (sourceOptions is { KeepInHistory: false })
                {
                    History.Remove(source.Name);
                }

                History.Remove(viewName);
                History.Push(viewName);
            }

            ActiveView = target;
            if (Host.IsInitialized)
            {
                Host.SetHostView(target);
            }

            (target.View as INavigationAware)?.OnNavigatedTo(context);
            (target.ViewModel as INavigationAware)?.OnNavigatedTo(context);
            ActiveViewChanged?.Invoke(this, new ViewChangedEventArgs(Name, source, target));
            Navigated?.Invoke(this, args);
            return new NavigationResult(NavigationOutcome.Success, target);
        }

        /// <summary>
        /// Hands parameters to each INavigationAware&lt;T&gt; of target whose T takes them.
        /// </summary>
        private static void SetParameters(object target, object parameters)
        {
            if (target == null)
            {
                return;
            }

            foreach (var type in target.GetType().GetInterfaces()
                         .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(INavigationAware<>))
                         .Where(i => i.GetGenericArguments()[0].IsInstanceOfType(parameters)))
            {
                type.GetMethod(nameof(INavigationAware<object>.SetParameters))!.Invoke(target, new[] { parameters });
            }
        }

        /// <summary>
        /// The options of the view, then of its view model, which has the last word.
        /// </summary>
        private static NavigationOptions GetOptions(RegionView view)
        {
            var builder = new NavigationOptionsBuilder();
            (view.View as INavigationAware)?.BuildOptions(builder);
            (view.ViewModel as INavigationAware)?.BuildOptions(builder);
            return builder.Options;
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(UIKitComponentTracers.Navigation);
    }
}
