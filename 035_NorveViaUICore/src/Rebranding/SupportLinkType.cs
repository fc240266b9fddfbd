/*
 * Support link kinds: FAQ, knowledge base, forum, or a custom link.
 */
namespace NorveVia.UI.Core.Rebranding;

public enum SupportLinkType
{
    Faq,
    KnowledgeBase,
    Forum,
    Custom,
}
