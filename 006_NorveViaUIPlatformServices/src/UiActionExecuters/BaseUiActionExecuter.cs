/*
 * Bridges native UI-action calls to a typed Execute method. The IActionExecutorCallback entry
 * point forwards to the explicit IUIActionExecutor.Execute. That method checks the descriptor's
 * type, casts it and hands it to the abstract Execute that subclasses implement.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using Details = NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.UI.Platform.Services.UiActionExecuters
{
	/// <summary>
	/// Base class for UI actions executors.
	/// Executors define how to execute UI action described by <see cref="BaseUIActionDescriptor" />.
	/// </summary>
	/// <typeparam name="TActionDescriptor">Type of <see cref="BaseUIActionDescriptor" />.</typeparam>
	public abstract class BaseUiActionExecuter<TActionDescriptor> : IUIActionExecutor, IUnknownInterface, IActionExecutorCallback
		where TActionDescriptor : BaseUIActionDescriptor
	{

		public void Dispose()
		{
		}

		#region IUIActionExecutor Members

		ResultCode IUIActionExecutor.Execute(Details.EkaStruct baseActionDescriptor)
		{
			Guard.ArgumentIsNotNull(baseActionDescriptor);
			Guard.ArgumentIsInstanceOfType<TActionDescriptor>(baseActionDescriptor, "baseActionDescriptor is TActionDescriptor", nameof(baseActionDescriptor));

			// The cast depends on the instance-of-type guard above.
			var actionDescriptor = (TActionDescriptor) baseActionDescriptor;
			Execute(actionDescriptor);
			// sOk is returned only when Execute returns normally; exceptions from it propagate to
			// the caller.
			return ResultCode.sOk;
		}

		#endregion // IUIActionExecutor Members

		#region IActionExecutorCallback Members

		bool IActionExecutorCallback.Execute(Details.EkaStruct baseActionDescriptor)
		{
			((IUIActionExecutor) this).Execute(baseActionDescriptor);
			// Reports true once forwarding completes; a failure surfaces as an exception, not as
			// false.
			return true;
		}

		#endregion // IActionExecutorCallback Members

		public abstract void Execute(TActionDescriptor actionDescriptor);

		T IUnknownInterface.QueryInterface<T>()
		{
			throw new NotSupportedException();
		}
	}
}
