// Stand-in for the Zalsalio UI host (absent): its help topics, shown through the UI core's help provider
// (the topic's key is its name, looked up in the help info as the other parts look up theirs).
using CoreHelpProvider = NorveVia.UI.Core.Help.HelpProvider;

namespace NorveVia.Zalsalio.UI.Help
{
    public enum HelpTopic
    {
        Ksn
    }

    public static class HelpProvider
    {
        public static void ShowHelpTopic(HelpTopic topic)
            => CoreHelpProvider.ShowHelpTopic(CoreHelpProvider.HelpInfo.GetTopicId(topic.ToString()));
    }
}
