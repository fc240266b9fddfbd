/*
 * Help information built on the supplied help URL provider, which the constructor requires to be
 * non-null.
 */
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Common.Help;

public sealed class KartHelpInfo : HelpInfo
{
    public KartHelpInfo(IHelpUrlProvider helpUrlProvider)
        : base(helpUrlProvider)
    {
        Guard.ArgumentIsNotNull(helpUrlProvider);
    }
}
