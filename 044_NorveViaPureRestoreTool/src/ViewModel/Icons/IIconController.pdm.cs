/*
 * Controller exposing an icon key and a settable icon type, notified when its icon is retrieved.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel.Icons
{
  public interface IIconController
  {
    string IconKey { get; }

    IconType IconType { get; set; }

    void OnIconRetrieved();
  }
}
