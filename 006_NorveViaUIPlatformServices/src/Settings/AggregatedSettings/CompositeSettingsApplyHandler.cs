/*
 * Fans each apply outcome, success, cancellation or failure, out to a fixed list of handlers,
 * calling them in the order they were supplied.
 */
namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.UI.Framework.Guards;

	internal class CompositeSettingsApplyHandler : ISettingsApplyHandler
	{
		private readonly ISettingsApplyHandler[] _applyHandlers;

		public CompositeSettingsApplyHandler(
			IEnumerable<ISettingsApplyHandler> applyHandlers)
		{
			Guard.ArgumentIsNotNull(applyHandlers);

			// Copying to an array fixes the handler list, so later changes to the source sequence
			// have no effect.
			this._applyHandlers = applyHandlers.ToArray();
		}

		public void Successed()
		{
			this.Invoke(h => h.Successed());
		}

		public void Cancelled()
		{
			this.Invoke(h => h.Cancelled());
		}

		public void Failed(ResultCode errorCode)
		{
			this.Invoke(h => h.Failed(errorCode));
		}

		/// <summary>
		/// No exception handling here, so a handler that throws stops the handlers after it from
		/// being called.
		/// </summary>
		private void Invoke(Action<ISettingsApplyHandler> action)
		{
			foreach (ISettingsApplyHandler handler in this._applyHandlers)
			{
				action(handler);
			}
		}
	}
}
