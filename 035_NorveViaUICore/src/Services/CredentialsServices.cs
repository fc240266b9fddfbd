using System.Net;
using System.Windows;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Security;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeMethods.Helper;
using NorveVia.UI.Framework.ServiceLocation;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     Implements method to collect Administrator's credentials for further installation.
	/// </summary>
	public sealed class CredentialsServices : ICredentials
	{
		/// <summary>
		///     Gets the credentials.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="message">The message.</param>
		/// <param name="incorrectPasswordMessage">Message for exception "Incorrect password".</param>
		/// <param name="userIsNotLcalAdminMessage">Message for exception "User is not local admin".</param>
		/// <param name="userAccountRestrictionMessage">Message for exception "User account is restricted".</param>
		/// <returns>The entered credentials.</returns>
		public NetworkCredential GetCredentials(Window parent,
			string caption,
			string message,
			string incorrectPasswordMessage,
			string userIsNotLcalAdminMessage,
			string userAccountRestrictionMessage) =>
			WindowsCredentials.GetCredentials(parent, caption, message, incorrectPasswordMessage, userIsNotLcalAdminMessage, userAccountRestrictionMessage);
	}
}
