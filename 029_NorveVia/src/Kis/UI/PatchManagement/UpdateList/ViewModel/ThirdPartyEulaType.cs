/*
 * Kinds of third-party EULA: for an update or for a prerequisite, each with or without an index.
 */
namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
  public enum ThirdPartyEulaType
  {
    UpdateEula,
    UpdateEulaWithIndex,
    PrerequisiteEula,
    PrerequisiteEulaWithIndex
  }
}
