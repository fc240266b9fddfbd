/*
 * Resolves each help topic to the online help link that the restore tool URL provider builds.
 */
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Help
{
    public sealed class RestoreToolHelpInfo : HelpInfo
    {
        private readonly RestoreToolUrlProvider _urlProvider;

        /// <summary>
        /// The base HelpInfo is given null; help paths come from the GetHelpPath override instead.
        /// </summary>
        public RestoreToolHelpInfo(RestoreToolUrlProvider urlProvider) : base(null)
        {
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
        }

        public override string GetHelpPath(string topicId)
        {
            return _urlProvider.OnlineHelpLink(topicId);
        }
    }
}
