/*
 * News types; AutoOpen is the only member, so it is also the default zero value.
 */
namespace NorveVia.Kis.UI.News.ViewModel
{
  public enum NewsType
  {
    AutoOpen,
  }
}
