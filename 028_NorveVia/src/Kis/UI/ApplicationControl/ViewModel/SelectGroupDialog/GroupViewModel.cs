/*
 * Copies the id and name of an application group from an ApplicationWrapper for the group
 * selection dialog. The Guard check rejects any wrapper that is not a group.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.SelectGroupDialog
{
  public sealed class GroupViewModel : BaseViewModel
  {
    public GroupViewModel(ApplicationWrapper applicationWrapper)
    {
      Guard.ArgumentIsNotNull(applicationWrapper);
      Guard.Argument(applicationWrapper.IsGroup);
      this.Id = (uint) applicationWrapper.Id;
      this.Name = applicationWrapper.Name;
    }

    public uint Id { get; private set; }

    public string Name { get; private set; }
  }
}
