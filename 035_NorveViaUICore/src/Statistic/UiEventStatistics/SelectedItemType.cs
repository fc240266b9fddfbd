/*
 * Kinds of selected item; Image is the only value defined.
 */
namespace NorveVia.UI.Core.Statistic.UiEventStatistics
{
    public enum SelectedItemType
    {
        Image
    }
}
