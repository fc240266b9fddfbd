/*
 * Keeps a protection status tile in step with two providers: one supplies the list of protection
 * features and each feature's component status, the other an aggregated protection status.
 * ActivateCore subscribes to the three provider events and then pulls the current state at once;
 * DeactivateCore removes the same handlers. The event handlers pass their work to InUiAsync before
 * they touch FeatureItems or AggregatedStatus. Each FeatureStatusItem turns its ComponentStatus
 * into a ProtectionFeatureStatus through the static GetFeatureStatus mapping.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using NorveVia.Kis.UI.Protection.Service;
using NorveVia.Kis.UI.Shell.Configuration.AppLinks;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Kis.UI.Shell.Views;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Visuals.Controls;
using NorveVia.Platform.UI.Shell.Services.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Core;
using NorveVia.Platform.UI.Shell.Services.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Annotations;
using NorveVia.UI.Framework.Authorization;
using NorveVia.UI.Framework.Commands;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.Kis.UI.Shell.Configuration.TilesOrder;
using NorveVia.Platform.NativeInterop.Eka.Platform.Threading;
using NorveVia.Platform.NativeInterop.Eka.Platform.UiMonitor;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Services.Security;
using NorveVia.Platform.UI.Shell.Services.Services.UI;
using NorveVia.Platform.UI.Shell.Services.Services.UI.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.ExtensionPoints;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Bl;
using NorveVia.Kis.UI.Protection.Service.NotificationCenter;
using NorveVia.Kis.UI.Protection.Service.Workflow;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services.Services.NotificationCenter;
using NorveVia.UI.Framework.Threading;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
	[UiEventStatistics]
	public sealed partial class ProtectionStatusBarViewModel : TileViewModelBase, IActivationAware
	{
		/// <summary>
		/// Maps each component Status to the protection status of the same name, except Delayed,
		/// which becomes Paused; any value outside the eight listed cases throws
		/// UnexpectedValueException. It is static so the nested FeatureStatusItem can call it.
		/// </summary>
		public static ProtectionFeatureStatus GetFeatureStatus(Status componentStatus)
		{
			switch (componentStatus)
			{
				case Status.Initializing:
					return ProtectionFeatureStatus.Initializing;
				case Status.Available:
					return ProtectionFeatureStatus.Available;
				case Status.Running:
					return ProtectionFeatureStatus.Running;
				case Status.Delayed:
					return ProtectionFeatureStatus.Paused;
				case Status.Stopped:
					return ProtectionFeatureStatus.Stopped;
				case Status.Malfunction:
					return ProtectionFeatureStatus.Malfunction;
				case Status.Blocked:
					return ProtectionFeatureStatus.Blocked;
				case Status.NotApplicable:
					return ProtectionFeatureStatus.NotApplicable;
				default:
					throw new UnexpectedValueException(componentStatus);
			}
		}

		public ProtectionAggregatedStatus AggregatedStatus
		{
			get => _aggregatedStatus;
			private set
			{
				// Assigning the same aggregated status again raises no PropertyChanged, so
				// repeated provider events with an unchanged value cause no rebinding.
				if (_aggregatedStatus == value)
					return;
				_aggregatedStatus = value;
				RaisePropertyChanged();
			}
		}

		protected override void ActivateCore()
		{
			base.ActivateCore();
			// The handlers are attached before the initial pull, so a change that comes after the
			// pull still reaches the tile through an event.
			_protectionFeatureStatusProvider.FeaturesChanged += OnFeaturesChanged;
			_protectionFeatureStatusProvider.FeatureStatusChanged += OnFeatureStatusChanged;
			_protectionAggregatedStatusProvider.AggregatedStatusChanged += OnAggregatedStatusChanged;
			UpdateFeatureItems();
			UpdateAggregatedStatus();
		}

		protected override void DeactivateCore()
		{
			// Removes exactly the three handlers that ActivateCore adds, so deactivating and
			// activating again leaves one subscription per event, not two.
			base.DeactivateCore();
			_protectionFeatureStatusProvider.FeaturesChanged -= OnFeaturesChanged;
			_protectionFeatureStatusProvider.FeatureStatusChanged -= OnFeatureStatusChanged;
			_protectionAggregatedStatusProvider.AggregatedStatusChanged -= OnAggregatedStatusChanged;
		}

		protected override string GetKbArticleId() => UrlProvider.ProtectionStatusLearnMoreLink();

		/// <summary>
		/// The list is cleared before it is rebuilt because AddOrUpdateFeatureStatusItem only adds
		/// or updates. Without the Clear, a feature the provider no longer reports would stay on
		/// screen.
		/// </summary>
		private void OnFeaturesChanged(object sender, EventArgs args) => InUiAsync(() =>
		{
			FeatureItems.Clear();
			UpdateFeatureItems();
		});

		private void OnFeatureStatusChanged(object sender, DataEventArgs<Tuple<ProtectionFeatureType, ComponentStatus>> args)
		{
			// Feature type and status are read from the event arguments here, so the deferred
			// lambda captures the plain pair rather than the arguments object.
			var featureType = args.Value.Item1;
			var status = args.Value.Item2;

			InUiAsync(() => AddOrUpdateFeatureStatusItem(featureType, status));
		}

		private void OnAggregatedStatusChanged(object sender, EventArgs e) => InUiAsync(UpdateAggregatedStatus);

		private void UpdateFeatureItems()
		{
			// Runs once for each feature the provider currently reports, asking the provider for
			// that feature's current status.
			foreach (var featureType in _protectionFeatureStatusProvider.ProtectionFeatures)
				AddOrUpdateFeatureStatusItem(featureType, _protectionFeatureStatusProvider.GetProtectionFeatureStatus(featureType));
		}

		private void UpdateAggregatedStatus() => AggregatedStatus = _protectionAggregatedStatusProvider.GetAggregatedStatus();

		/// <summary>
		/// Looks up an item by FeatureType with a linear search. A match is updated in place, so
		/// existing bindings keep the same object; otherwise a new item is appended. A feature type
		/// that is reported twice still yields only one item.
		/// </summary>
		private void AddOrUpdateFeatureStatusItem(ProtectionFeatureType featureType, ComponentStatus status)
		{
			var featureItem = FeatureItems.FirstOrDefault(featureItem => featureItem.FeatureType == featureType);
			if (featureItem is not null)
				featureItem.ComponentStatus = status;
			else
				FeatureItems.Add(new FeatureStatusItem<ProtectionFeatureType>(featureType, status));
		}

		public partial class FeatureStatusItem<T> : BaseViewModel
		{
			public FeatureStatusItem(T featureType, ComponentStatus componentStatus)
			{
				// A null status is rejected before any field is set; the ComponentStatus setter
				// checks again on later assignments.
				Guard.ArgumentIsNotNull(componentStatus);
				FeatureType = featureType;
				ComponentStatus = componentStatus;
			}

			public ComponentStatus ComponentStatus
			{
				get => _componentStatus;
				set
				{
					Guard.ArgumentIsNotNull(value);
					// The first assignment always passes, because _componentStatus starts as null.
					// Later ones are skipped when Status and BlockReasons both compare equal with
					// ==, so no notification or recalculation happens.
					if (_componentStatus is not null && _componentStatus.Status == value.Status && _componentStatus.BlockReasons == value.BlockReasons)
						return;
					_componentStatus = value;
					RaisePropertyChanged();
					Tracer.TraceInformation($"Calculate FeatureStatus for feature {FeatureType}: status: {_componentStatus.Status}");
					// FeatureStatus is recomputed only after a real change, and its own change
					// notification follows the one for ComponentStatus.
					FeatureStatus = GetFeatureStatus(_componentStatus.Status);
					RaisePropertyChanged(nameof(FeatureStatus));
				}
			}
		}
	}
}
