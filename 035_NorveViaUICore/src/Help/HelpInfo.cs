/*
 * Maps help topic keys to topic IDs through localized resources in the "Help" scope. It passes
 * help URL lookups to an injected IHelpUrlProvider. Subclasses fill CustomTopics, which turns a
 * custom topic name and an item path into a URI. An empty key or "Unknown" maps to "0", which
 * HelpProvider treats as help being disabled.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Help;

public abstract class HelpInfo
{
    public const string Unknown = "Unknown";

    public const string UnknownTopicId = "0";

    private readonly IHelpUrlProvider _helpUrlProvider;

    /// <summary>
    /// The key is a custom topic name. The function gets the item path, which HelpProvider sets to
    /// the requesting element's type name, and returns the URI to open.
    /// </summary>
    protected Dictionary<string, Func<string, string>> CustomTopics { get; } = new();

    protected HelpInfo(IHelpUrlProvider helpUrlProvider)
    {
        _helpUrlProvider = helpUrlProvider;
    }

    protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Help);

    private const string ResourceScope = "Help";

    public virtual string GetTopicId(string topicKey)
    {
        if (string.IsNullOrEmpty(topicKey) || topicKey == Unknown)
        {
            return UnknownTopicId;
        }

        try
        {
            return LocalizedResourcesProvider.GetResourceString(topicKey, ResourceScope, false);
        }
        catch (Localization.Engine.LocExtensionException)
        {
            Trace.TraceError($"Unable to map help TopicKey to TopicId: {topicKey}");
            // When the resource lookup fails, the key itself is used as the topic ID.
            return topicKey;
        }
    }

    public string GetCustomUriPath(string customTopic, string itemPath)
    {
        customTopic.ArgumentIsNotNullOrWhiteSpace(null, nameof(customTopic));
        itemPath.ArgumentIsNotNullOrWhiteSpace(null, nameof(itemPath));

        if (CustomTopics.TryGetValue(customTopic, out Func<string, string>? func))
        {
            return func(itemPath);
        }

        // If Guard.Fail returns, the custom topic name is returned in place of a URI.
        Guard.Fail("Could not find custom topic " + customTopic);
        return customTopic;
    }

    /// <summary>
    /// The topic ID is passed to the provider unchanged.
    /// </summary>
    public virtual string GetHelpPath(string topicId)
    {
        return _helpUrlProvider.GetHelpUrl(topicId);
    }

    /// <summary>
    /// Gets the online help URL for the topic.
    /// </summary>
    public string GetOnlineUrl(string topicId)
    {
        return _helpUrlProvider.GetOnlineUrl(topicId);
    }
}
