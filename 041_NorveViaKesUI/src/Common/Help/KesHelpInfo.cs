/*
 * Help info that takes its URLs from the given provider and rejects a null one.
 */
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Common.Help
{
  public class KesHelpInfo : HelpInfo
  {
    public KesHelpInfo(IHelpUrlProvider helpUrlProvider)
      : base(helpUrlProvider)
    {
      Guard.ArgumentIsNotNull(helpUrlProvider, null, nameof(helpUrlProvider));
    }
  }
}
