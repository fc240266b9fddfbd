namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Platform.Services.Settings.TaskManager2;

	/// <summary>
	/// Collects the settings sources of one apply: Build lets each source that has changes write
	/// into its own container, gathers the containers into one native AggregatedSettings and hands
	/// them, with the modifier that serves their change requests, to a SettingsAggregate. The
	/// applied and cancelled actions run after the applier's own handler.
	/// </summary>
	internal class SettingsAggregateBuilder : ISettingsAggregateBuilder
	{
		private readonly IAggregatedSettingsApplier _settingsApplier;
		private readonly IPragueStructureConverter _pragueStructureConverter;
		private readonly IPragueSerializer _pragueSerializer;
		private readonly ISettingsApplyHandler _applyHandler;
		private readonly ComponentTracer _tracer;
		private readonly List<ISettingsSource> _settingsSources = new List<ISettingsSource>();
		private readonly List<Action> _appliedActions = new List<Action>();
		private readonly List<Action> _cancelledActions = new List<Action>();
		private bool _supressNotification;

		public SettingsAggregateBuilder(
			IAggregatedSettingsApplier settingsApplier,
			IPragueStructureConverter pragueStructureConverter,
			IPragueSerializer pragueSerializer,
			ISettingsApplyHandler applyHandler,
			ComponentTracer tracer)
		{
			Guard.ArgumentIsNotNull(settingsApplier);
			Guard.ArgumentIsNotNull(pragueStructureConverter);
			Guard.ArgumentIsNotNull(pragueSerializer);
			Guard.ArgumentIsNotNull(applyHandler);
			Guard.ArgumentIsNotNull(tracer);

			this._settingsApplier = settingsApplier;
			this._pragueStructureConverter = pragueStructureConverter;
			this._pragueSerializer = pragueSerializer;
			this._applyHandler = applyHandler;
			this._tracer = tracer;
		}

		public ISettingsAggregateBuilder AddSettings(ISettingsSource settingsSource)
		{
			Guard.ArgumentIsNotNull(settingsSource);
			this._settingsSources.Add(settingsSource);
			return this;
		}

		public ISettingsAggregateBuilder OnSettingsApplied(Action action)
		{
			Guard.ArgumentIsNotNull(action);
			this._appliedActions.Add(action);
			return this;
		}

		public ISettingsAggregateBuilder OnSettingsCancelled(Action action)
		{
			Guard.ArgumentIsNotNull(action);
			this._cancelledActions.Add(action);
			return this;
		}

		public ISettingsAggregateBuilder SupressSettingsSavedNotification(bool supressNotification)
		{
			this._supressNotification = supressNotification;
			return this;
		}

		public ISettingsAggregate Build()
		{
			var settings = new AggregatedSettings();
			var containers = new List<SettingsContainer>();
			foreach (var source in this._settingsSources.Where(s => s.HasChanges))
			{
				this._tracer.TraceInformation($"Saving settings of '{source.Name}'");
				var container = new SettingsContainer(source, this._pragueSerializer, this._tracer, this._supressNotification);
				source.SaveSettings(container);
				container.AddToContainer(settings);
				containers.Add(container);
			}

			var modifier = new AggregatedSettingsModifier(this._pragueStructureConverter, containers, this._tracer);
			var applyHandler = new CompositeSettingsApplyHandler(new[] { this._applyHandler, new ActionsApplyHandler(this._appliedActions, this._cancelledActions) });
			return new SettingsAggregate(this._settingsApplier, settings, containers, modifier, applyHandler, this._tracer);
		}

		/// <summary>
		/// Runs the builder's applied actions on success and its cancelled actions on cancel.
		/// </summary>
		private sealed class ActionsApplyHandler : ISettingsApplyHandler
		{
			private readonly Action[] _appliedActions;
			private readonly Action[] _cancelledActions;

			public ActionsApplyHandler(IEnumerable<Action> appliedActions, IEnumerable<Action> cancelledActions)
			{
				this._appliedActions = appliedActions.ToArray();
				this._cancelledActions = cancelledActions.ToArray();
			}

			public void Successed()
			{
				foreach (var action in this._appliedActions)
					action();
			}

			public void Cancelled()
			{
				foreach (var action in this._cancelledActions)
					action();
			}

			public void Failed(ResultCode errorCode)
			{
			}
		}
	}
}
