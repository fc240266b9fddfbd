/*
 * A standalone product factory for the dashboard. It fixes the parent view type to DashboardView
 * and forwards the three creation delegates to the base class, which maps feature ids to view
 * models.
 */
using System;
using NorveVia.Kis.UI.Dashboard.View;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct
{
	public sealed class DashboardStandaloneProductFactory : BaseStandaloneProductFactory
	{
		public DashboardStandaloneProductFactory(
			Func<Type, ZalsalioStandaloneProductViewModel> zalsalioStandaloneProductViewModel,
			Func<Type, VpnStandaloneProductViewModel> vpnStandaloneProductViewModel,
			Func<Type, WhoCallsStandaloneProductViewModel> wcsStandaloneProductViewModel)
			: base(typeof(DashboardView), zalsalioStandaloneProductViewModel, vpnStandaloneProductViewModel, wcsStandaloneProductViewModel)
		{
		}
	}
}
