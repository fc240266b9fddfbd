/*
 * Transition phases of a Brineno account; Undefined is zero, so it is the default value.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.AccountState
{
  public enum BrinenoAccountTransitionState
  {
    Undefined,
    Unregistering,
    Registering,
    Defined
  }
}
