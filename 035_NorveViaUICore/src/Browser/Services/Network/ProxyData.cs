/*
 * Holds a proxy host and login, with the password kept as a SecureString.
 */
namespace NorveVia.UI.Core.Browser.Services.Network
{
	using System.Security;

	public class ProxyData
	{
		public string Host
		{
			get;
			set;
		}

		public string Login
		{
			get;
			set;
		}

		public SecureString Password
		{
			get;
			set;
		}
	}
}
