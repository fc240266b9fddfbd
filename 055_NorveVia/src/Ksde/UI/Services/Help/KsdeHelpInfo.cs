/*
 * Help info whose topic paths all come from the product URL provider's online help link. It passes
 * null to the base constructor and registers one custom topic that yields the connect-details
 * link.
 */
using System;
using NorveVia.Ksde.UI.Rebranding;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Help;

internal sealed class KsdeHelpInfo : HelpInfo
{
    private readonly ProductUrlProvider _urlProvider;
    private readonly Func<string, string> _getHelpPath;

    public KsdeHelpInfo(ProductUrlProvider urlProvider, IRebrandingParameters rebrandingParameters)
        : base(null)
    {
        rebrandingParameters.ArgumentIsNotNull();
        _urlProvider = urlProvider.EnsureArgumentIsNotNull();

        // The method group binds to this provider instance, so GetHelpPath forwards each topic id
        // to it.
        _getHelpPath = urlProvider.OnlineHelpLink;

        RegisterCustomTopics();
    }

    public override string GetHelpPath(string topicId) => _getHelpPath(topicId);

    private void RegisterCustomTopics()
    {
        // The item path argument is ignored; the topic always resolves to the provider's current
        // connect-details link.
        CustomTopics.Add("ConnectDetailsLink", itemPath => _urlProvider.GetConnectDetailsLink());
    }
}
