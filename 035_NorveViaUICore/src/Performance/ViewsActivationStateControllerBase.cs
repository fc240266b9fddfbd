/*
 * Activates and deactivates views and the activation-aware objects tied to them, at most once
 * each. Both public calls run the action on the item through DoActionWithElementAndContext and
 * then on the children a subclass picks. The shared registry decides whether each object is acted
 * on or skipped.
 */
using System;

using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

namespace NorveVia.UI.Core.Navigation;

public abstract class ViewsActivationStateControllerBase
{
	readonly IViewActivationStateRegistry _viewsActivationStateRegistry;

	private ComponentTracer Tracer { get; }
 
	protected abstract void DoActionWithActivationAwareChildren(object item, Action<IActivationAware> invocation);
	
	
	protected ViewsActivationStateControllerBase(IViewActivationStateRegistry viewsActivationStateRegistry)
	{
		Guard.ArgumentIsNotNull(viewsActivationStateRegistry);
		
		_viewsActivationStateRegistry = viewsActivationStateRegistry;
		Tracer = ComponentTracer.Get(this);
	}


	public void Activate(object view)
	{
		Guard.ArgumentIsNotNull(view);
	 		
		DoActionWithActivationAwareView(view, v =>
		{
			// The registry makes activation idempotent: a second Activate on the same object only
			// logs.
			if (!_viewsActivationStateRegistry.IsViewActive(v))
			{
				_viewsActivationStateRegistry.RegisterActiveView(v);
				v.Activate();
			}
			else
			{
				Tracer.TraceInformation($"Skip activate, because {v.GetType()} is activated");
			}
		});
	}

	public void Deactivate(object view)
	{
		Guard.ArgumentIsNotNull(view);

		DoActionWithActivationAwareView(view, v =>
		{
			// Deactivating an object that was never registered only logs, so Activate and
			// Deactivate calls need not be balanced.
			if (_viewsActivationStateRegistry.IsViewActive(v))
			{
				_viewsActivationStateRegistry.UnregisterActiveView(v);
      			v.Deactivate();
			}
			else
			{
				Tracer.TraceInformation($"Skip deactivate, because {v.GetType()} is no activated");
      		} 
		});
	}

	protected void DoActionWithActivationAwareView(object item, Action<IActivationAware> action)
	{
		item.DoActionWithElementAndContext(action);
		DoActionWithActivationAwareChildren(item, action);
	}
}
