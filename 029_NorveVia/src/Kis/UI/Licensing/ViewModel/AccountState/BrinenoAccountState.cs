/*
 * Brineno account states, from Unauthorized (zero, the default) to Confirmed.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.AccountState
{
  public enum BrinenoAccountState
  {
    Unauthorized,
    UseCustomPortal,
    Unconfirmed,
    Confirmed
  }
}
