/*
 * Selects which manage action is offered for MyDaldario.
 */
namespace NorveVia.Kis.UI.Licensing.Enums;

public enum ShowMyDaldarioActionType
{
  Manage,
  ManageSubscription,
  ManageLicense
}
