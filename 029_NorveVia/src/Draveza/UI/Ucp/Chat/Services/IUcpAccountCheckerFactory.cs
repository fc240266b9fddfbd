/*
 * Internal factory that builds an account checker from an email string.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
	internal interface IUcpAccountCheckerFactory
	{
		IUcpAccountChecker MakeAccountChecker(string email);
	}
}
