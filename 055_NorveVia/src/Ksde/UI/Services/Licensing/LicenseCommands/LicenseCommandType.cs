/*
 * The action a license command performs, such as showing details, buying, renewing or resuming.
 */
namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
	public enum LicenseCommandType
	{
		Details,
		Manage,
		ManageDevices,
		Buy,
		RemoveLimit,
		BuyNew,
		Renew,
		SignIn,
		ShowMainWindow,
		Resume,
		ChangePayMode
	}
}
