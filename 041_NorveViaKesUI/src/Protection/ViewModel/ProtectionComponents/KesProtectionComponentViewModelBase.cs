using System;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	/// <summary>
	/// Protection page entry for one component type: shown only when the component is installed,
	/// its state follows the component's native status, and its reports button opens the detailed
	/// reports of the component's events.
	/// </summary>
	public abstract class KesProtectionComponentViewModelBase : KesProtectionComponentViewModel
	{
		protected readonly KesViewNavigator _viewNavigator;
		private readonly ProtectionComponentType _componentType;
		private readonly IComponentTypeConverter _componentTypeConverter;
		private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
		private ComponentStatus _componentStatus;

		protected KesProtectionComponentViewModelBase(KesViewNavigator viewNavigator, ProtectionComponentType componentType, IComponentTypeConverter componentTypeConverter, ProtectionComponentInfoProvider protectionComponentInfoProvider)
		{
			_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
			_componentTypeConverter = Guard.EnsureArgumentIsNotNull(componentTypeConverter, null, nameof(componentTypeConverter));
			_protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider, null, nameof(protectionComponentInfoProvider));
			_componentType = componentType;
			UpdateStatus();
		}

		public override bool IsVisible => _protectionComponentInfoProvider.HasComponent(_componentType);

		public override void Activate()
		{
			base.Activate();
			_protectionComponentInfoProvider.OnComponentStatusChanged += OnComponentStatusChanged;
			UpdateStatus();
		}

		public override void Deactivate()
		{
			base.Deactivate();
			_protectionComponentInfoProvider.OnComponentStatusChanged -= OnComponentStatusChanged;
		}

		/// <summary>
		/// Reads the component's status again and lets <see cref="OnStatusUpdate"/> turn it into the state.
		/// </summary>
		protected void UpdateStatus()
		{
			_componentStatus = _protectionComponentInfoProvider.GetComponentStatus(_componentType);
			OnStatusUpdate();
		}

		protected virtual void OnStatusUpdate()
		{
			State = ToState(_componentStatus);
			IsRestricted = State == KesProtectionComponentState.NotSupportedByLicense;
		}

		protected override void ShowReports()
		{
			_viewNavigator.ShowDetailedReports(_componentTypeConverter.ToEventsType(_componentType) ?? EventsPaneType.Unknown);
		}

		private void OnComponentStatusChanged(ProtectionComponentType componentType, FeatureId featureId, ComponentStatus componentStatus)
		{
			if (componentType == _componentType)
			{
				UpdateStatus();
			}
		}

		private static KesProtectionComponentState ToState(ComponentStatus status)
		{
			switch (status?.Status)
			{
				case Status.Enabled:
					return KesProtectionComponentState.Green;
				case Status.NoLicense:
				case Status.DisabledByLicenseExpired:
				case Status.DisabledByLicenseExhausted:
				case Status.DisabledByLicenseNotSet:
				case Status.DisabledByLicenseViolation:
					return KesProtectionComponentState.NotSupportedByLicense;
				case Status.DisabledBLRequired when status.GetBlockReasons().IsBlockedByLicense():
					return KesProtectionComponentState.NotSupportedByLicense;
				default:
					return KesProtectionComponentState.Gray;
			}
		}
	}
}
