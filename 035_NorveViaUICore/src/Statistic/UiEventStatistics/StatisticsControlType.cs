/*
 * Control kinds for statistics, numbered 0 to 6 in order from Image.
 */
namespace NorveVia.UI.Core.Statistic.UiEventStatistics;

public enum StatisticsControlType
{
    Image,
    TabItem,
    ChipsItem,
    HtmlContent,
    Content,
    Tab,
    Hyperlink
}
