/*
 * Holds the two filters of the network activity page, both off at start. IsConnectionVisible hides
 * connections marked IsLocal until ShowLocalConnections is set. The activity page reads
 * ShowDravezaConnections to decide whether product processes are listed. Each setter raises a
 * notification even when the value does not change.
 */
using NorveVia.Kis.UI.NetworkMonitor.Model;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public class NetworkActivityViewSettings : BaseViewModel
	{
		private bool _showDravezaConnnections;

		private bool _showLocalConnections;

		public NetworkActivityViewSettings()
		{
			_showDravezaConnnections = false;
			_showLocalConnections = false;
		}

		public bool IsConnectionVisible(Connection connection)
		{
			// A null connection is rejected by the guard before IsLocal is read.
			Guard.ArgumentIsNotNull(connection);
			return _showLocalConnections || !connection.IsLocal;
		}

		public bool ShowDravezaConnections
		{
			get
			{
				return _showDravezaConnnections;
			}
			set
			{
				_showDravezaConnnections = value;
				RaisePropertyChanged(nameof(ShowDravezaConnections));
			}
		}

		public bool ShowLocalConnections
		{
			get
			{
				return _showLocalConnections;
			}
			set
			{
				_showLocalConnections = value; 
				RaisePropertyChanged(nameof(ShowLocalConnections));
			}
		}
	}
}
