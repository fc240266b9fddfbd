/*
 * Holds the single filter for the open-ports list: connections whose LocalIp is a loopback address
 * are hidden until ShowLoopback is set, and each change raises a property notification for bound
 * views.
 */
using NorveVia.Platform.UI.Services.Network;
using NorveVia.Kis.UI.NetworkMonitor.Model;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public class NetworkActivityOpenPortsViewSettings : BaseViewModel
	{
		private bool _showLoopback;

		public NetworkActivityOpenPortsViewSettings()
		{
			_showLoopback = false;
		}

		/// <summary>
		/// With ShowLoopback false, a loopback LocalIp gives false and any other address gives
		/// true; with it true, every connection is visible.
		/// </summary>
		public bool IsConnectionVisible(Connection connection)
		{
			return ShowLoopback || !IpAddressExtensions.IsLoopbackAddress(connection.LocalIp);
		}

		public bool ShowLoopback
		{
			get
			{
				return _showLoopback;
			}
			set
			{
				_showLoopback = value;
				RaisePropertyChanged(nameof(ShowLoopback)); 
			}
		}
	}
}
