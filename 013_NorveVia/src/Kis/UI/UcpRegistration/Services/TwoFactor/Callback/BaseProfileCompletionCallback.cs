/*
 * Adapts native profile-completion notifications to the UI IUcpProfileCompletionCallback. Each
 * success or error is traced and passed unchanged to the wrapped callback, and true is returned to
 * the native side.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public abstract class BaseProfileCompletionCallback : UcpCallbackBase, IProfileCompletionCallback
	{
		public BaseProfileCompletionCallback(IUcpProfileCompletionCallback callback)
		{
			Guard.ArgumentIsNotNull(callback);

			_callback = callback;
		}

		public bool OnSuccess()
		{
			TraceInfo($".{nameof(OnSuccess)}()");
			this._callback.OnSuccess();
			return true;
		}

		public bool OnError(int resultCode)
		{
			// Errors are traced as warnings, while success goes through TraceInfo.
			Tracer.TraceWarning($".{nameof(OnError)}({StructLogger.ToString(resultCode)})");
			this._callback.OnError(resultCode);
			return true;
		}

		private readonly IUcpProfileCompletionCallback _callback;
	}
}
