/*
 * Runs one native apply of aggregated settings on a thread-pool task and reports the outcome to
 * the apply handler on the UI thread. The modifier is passed to the applier as its callback
 * target, and every container is told the initial result before any branch runs. On sOk the task
 * waits for the asynchronous operation unless the modifier has already completed; Successed is
 * then raised through the modifier's Completed event rather than after the wait.
 */
namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;

	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
	using NorveVia.UI.Framework.Extensions.Enumerables;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
	using NorveVia.UI.Framework.Threading.Executing;

	internal class SettingsAggregate : ISettingsAggregate
	{
		private readonly IAggregatedSettingsApplier _settingsApplier;

		private readonly AggregatedSettings _settings;
		private readonly ICollection<SettingsContainer> _settingsContainers;
		private readonly AggregatedSettingsModifier _settingsModifier;
		private readonly ISettingsApplyHandler _applyHandler;
		private readonly ComponentTracer _tracer;

		public SettingsAggregate(
			IAggregatedSettingsApplier settingsApplier,
			AggregatedSettings settings,
			ICollection<SettingsContainer> settingsContainers,
			AggregatedSettingsModifier settingsModifier,
			ISettingsApplyHandler applyHandler,
			ComponentTracer tracer)
		{
			Guard.ArgumentIsNotNull(settingsApplier);
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(settingsContainers);
			Guard.ArgumentIsNotNull(settingsModifier);
			Guard.ArgumentIsNotNull(applyHandler);
			Guard.ArgumentIsNotNull(tracer);

			this._settingsApplier = settingsApplier;

			this._settings = settings;
			this._settingsContainers = settingsContainers;
			this._settingsModifier = settingsModifier;
			this._applyHandler = applyHandler;

			this._tracer = tracer;
		}

		public Task ApplySettingsAsync(CancellationToken cancellation)
		{
			// Because the token is also passed to StartNew, a token cancelled before the task
			// starts keeps the body from running at all, and no handler is called.
			return Task.Factory.StartNew(
				() =>
				{
					this._tracer.TraceInformation("Applying aggregated settings");
					var result = this._settingsApplier.ApplySettings(this._settings, this._settingsModifier, out var asyncOperationController);
					this._settingsContainers.ForEach(
						c => c.OnBeginApplySettings(result));
					if (result == ResultCode.sOk)
					{
						Guard.IsNotNull(asyncOperationController, "asyncOperationController is null");

						// Subscribing after ApplySettings still reports success if all requests
						// already finished, because the add accessor invokes a late handler at
						// once.
						this._settingsModifier.Completed += (_, __) => Executers.InUiSync(this._applyHandler.Successed);

						if (!this._settingsModifier.IsCompleted)
						{
							// Cancelling the token cancels the native operation, which lets Wait
							// return; disposing the registration afterwards stops a later
							// cancellation from reaching a controller that is already finished.
							using (cancellation.Register(() => asyncOperationController.Cancel()))
							{
								asyncOperationController.Wait();
							}
						}
					}
					else if (result == ResultCode.eOperationCanceled)
					{
						this._tracer.TraceWarning("Applying settings was cancelled");
						Executers.InUiSync(this._applyHandler.Cancelled);
					}
					else
					{
						this._tracer.TraceError($"Settings applier return '{result}' code");
						Executers.InUiSync(() => this._applyHandler.Failed(result));
					}

					this._tracer.TraceInformation("Applying aggregated settings completed");
				},
				cancellation,
				TaskCreationOptions.PreferFairness,
				TaskScheduler.Default);
		}
	}
}
