/*
 * Gives the help URL, the offline URL and the online URL for a topic.
 */
namespace NorveVia.UI.Core.Help;

public interface IHelpUrlProvider
{
    string GetHelpUrl(string topic);
    string GetOfflineUrl(string topic);
    string GetOnlineUrl(string topic);
}
