/*
 * Builds views ahead of use on the UI thread, one at a time. RegisterView queues view types, and
 * PreloadViewsAsync starts a chain. Each dequeued type is resolved from the container, wrapped by
 * the page or window factory, loaded and stored in the map, and then the next one follows until
 * the queue empties and the status turns Idle. A later registration restarts an Idle chain.
 * FindPreloadedView hands out a stored view whose wrapper reports it free.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Performance;

public sealed class PreloadedViewsPool
{
	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Services);

	private readonly IUnityContainer _container;
	private readonly PreloadingPageFactory _preloadingPageFactory;
	private readonly PreloadingWindowFactory _preloadingWindowFactory;
				
	/// <summary>
	/// Holds one entry per instance to build: RegisterView&lt;A&gt;(2) enqueues A twice, so two
	/// separate A views get loaded.
	/// </summary>
	private Queue<Type> _viewTypesForPreloading = [];
	private Dictionary<Type, List<PreloadingView>> _preloadedViewsMap = [];
	
	/// <summary>
	/// Stays NotStarted until the chain first runs. Only Idle lets RegisterView restart the chain,
	/// so registrations made before PreloadViewsAsync wait for it.
	/// </summary>
	private PreloadStatus _preloadStatus = PreloadStatus.NotStarted;


	public PreloadedViewsPool(Func<Panel> preloadingViewContainer, IUnityContainer container)
	{
		Guard.ArgumentIsNotNull(preloadingViewContainer);
		Guard.ArgumentIsNotNull(container);
		
		_container = container;

		// The panel provider given here is supplied to the page factory's Func<Panel> parameter by
		// override.
		_preloadingPageFactory = container.Resolve<PreloadingPageFactory>(new DependencyOverride(typeof(Func<Panel>), preloadingViewContainer));
		_preloadingWindowFactory = container.Resolve<PreloadingWindowFactory>();
	}


	public PreloadStatus Status => _preloadStatus;


	public void RegisterView<TView>(int instancesCount) where TView : FrameworkElement
	{
		var viewType = typeof(TView);
		Trace.TraceWarning($"Register view of type {viewType} for preload. Instances: {instancesCount}");

		// Dispatcher.UIThread - для того, что бы регистрация происходила только в рамках UI потока.
		// Т.к. начало предзагрузки и получение вьюх тоже в UI потоке.
		Executers.InUiAsync(() =>
		{
			_viewTypesForPreloading.EnqueueRange(Enumerable.Repeat(viewType, instancesCount));

			// Если загрузка была остановлена, необходимо начать загружать следующую вьюху.
			if (_preloadStatus == PreloadStatus.Idle)
			{
				PreloadNextView();
			}
		});
	}

	public void PreloadViewsAsync()
	{
		Executers.InUiAsync(() =>
		{
			Trace.TraceWarning("Start views preloading");
			PreloadNextView();
		}, DispatcherPriority.Background);
	}

	public TView FindPreloadedView<TView>() where TView : FrameworkElement
	{
		Guard.AssertIsUiThread();

		var viewType = typeof(TView);
		if (!_preloadedViewsMap.ContainsKey(viewType))
		{
			Trace.TraceWarning($"No views of type {viewType} in preloaded views");
			// Returns null for a type that was never preloaded or whose preloads have not finished
			// yet.
			return default;
		}

		var preloadedViews = _preloadedViewsMap[viewType];

		// Views stay in the list after being returned, so the same instance comes back again while
		// its wrapper reports it free.
		var view = preloadedViews.FirstOrDefault(view => view.IsFree);
		if (view != null)
		{
			Trace.TraceInformation($"Preloaded view of type {viewType} is available");
			return (TView)view.View;
		}
		
		Trace.TraceWarning($"All preloaded views of type {viewType} aren't available");
		return default;
	}

	void ViewPreloaded(PreloadingView view)
	{
		var viewType = view.View.GetType();
		Trace.TraceInformation($"View of type {viewType} is preloaded");

		if (!_preloadedViewsMap.ContainsKey(viewType))
		{
			// Keyed by the view's runtime type, which matches typeof(TView) in FindPreloadedView
			// only when the resolved instance has exactly that type.
			_preloadedViewsMap[viewType] = [];
		}

		_preloadedViewsMap[viewType].Add(view);

		// Продолжаем загружать следующие вьюхи из очереди
		Executers.InUiAsync(() =>
		{
			// Scheduled rather than called directly, so the chain yields to the dispatcher between
			// views.
			PreloadNextView();
		}, DispatcherPriority.Background);
	}

	void PreloadNextView()
	{
		Guard.AssertIsUiThread();

		if (!_viewTypesForPreloading.IsEmpty())
		{
			_preloadStatus = PreloadStatus.InProgress;

			var viewType = _viewTypesForPreloading.Dequeue();
			Trace.TraceInformation($"Start preload view of type {viewType}");

			var preloadingView = CreateView(viewType);
			// The next view starts only after this one finishes loading, so at most one preload
			// runs at a time.
			preloadingView.PreloadAsync().ContinueOnUi(ViewPreloaded, DispatcherPriority.Normal);
		}
		else
		{
			Trace.TraceInformation("No views for preload. Stop preload");
			_preloadStatus = PreloadStatus.Idle;
		}
	}

	PreloadingView CreateView(Type viewType)
	{
		var view = (FrameworkElement)_container.Resolve(viewType);

		var factory = GetPreloadingViewFactory(viewType);
		return factory.CreatePreloadingView(view);
	}

	PreloadingViewFactory GetPreloadingViewFactory(Type viewType)
	{
		// Window and its subclasses go to the window factory; any other FrameworkElement becomes a
		// page.
		return typeof(Window).IsAssignableFrom(viewType)
			? _preloadingWindowFactory
			: _preloadingPageFactory;
	}
}
