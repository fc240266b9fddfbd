/*
 * Maps a feature id to a standalone product view model by calling one of three creation delegates.
 * Each delegate is given the same parent view type, fixed at construction. Derived factories
 * supply that type, so the same feature can yield view models tied to different parent views
 * depending on which factory is used.
 */
using System;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct
{
	public abstract class BaseStandaloneProductFactory : IStandaloneProductFactory
	{
		/// <summary>
		/// This value is passed unchanged to whichever delegate runs, so all products from one
		/// factory share one parent view.
		/// </summary>
		private readonly Type _parentViewType;
		private readonly Func<Type, ZalsalioStandaloneProductViewModel> _zalsalioStandaloneProductViewModel;
		private readonly Func<Type, VpnStandaloneProductViewModel> _vpnStandaloneProductViewModel;
		private readonly Func<Type, WhoCallsStandaloneProductViewModel> _wcsStandaloneProductViewModel;

		protected BaseStandaloneProductFactory(
			Type parentViewType,
			Func<Type, ZalsalioStandaloneProductViewModel> zalsalioStandaloneProductViewModel,
			Func<Type, VpnStandaloneProductViewModel> vpnStandaloneProductViewModel,
			Func<Type, WhoCallsStandaloneProductViewModel> wcsStandaloneProductViewModel)
		{
			// All four arguments go through the null guard, so Create never calls a missing
			// delegate or passes a null type.
			_parentViewType = Guard.EnsureArgumentIsNotNull(parentViewType);
			_zalsalioStandaloneProductViewModel = Guard.EnsureArgumentIsNotNull(zalsalioStandaloneProductViewModel);
			_vpnStandaloneProductViewModel = Guard.EnsureArgumentIsNotNull(vpnStandaloneProductViewModel);
			_wcsStandaloneProductViewModel = Guard.EnsureArgumentIsNotNull(wcsStandaloneProductViewModel);
		}

		/// <summary>
		/// Each call runs a delegate again, so repeated calls with the same feature id may return
		/// separate instances, depending on the delegate.
		/// </summary>
		public BaseStandaloneProductViewModel Create(FeatureId featureId)
		{
			// Only Zalsalio, Vpn and WhoCallsPromo have entries; any other feature id throws
			// UnexpectedValueException instead of returning null, so new features must be added
			// here first.
			return featureId switch
			{
				FeatureId.Zalsalio => _zalsalioStandaloneProductViewModel(_parentViewType),
				FeatureId.VpnIntegration => _vpnStandaloneProductViewModel(_parentViewType),
				FeatureId.WhoCallsPromo => _wcsStandaloneProductViewModel(_parentViewType),
				_ => throw new UnexpectedValueException(featureId)
			};
		}
	}
}
