/*
 * A notification group that reports whether it is expanded and can expand itself, given an
 * IScrollableToGroup to work with.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
  public interface IExpandableGroup
  {
    bool IsExpandGroup();

    void ExpandGroup(IScrollableToGroup scrollable);
  }
}
