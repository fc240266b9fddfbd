using System;
using System.Windows.Input;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    /// <summary>
    /// ViewModel для одной ссылки поддержки на <see cref="SupportMainViewModel"/>.
    /// </summary>
    public sealed class SupportLinkViewModel
    {
        /// <summary>
        /// Информация о ссылке.
        /// </summary>
        public SupportLinkInfo LinkInfo { get; private set; }

        /// <summary>
        /// Команда, срабатывающая при нажатии на ссылку.
        /// </summary>
        public ICommand Command { get; private set; }

        public SupportLinkViewModel(SupportLinkInfo supportLinkInfo, Action action)
        {
            Guard.ArgumentIsNotNull(supportLinkInfo);
            Guard.ArgumentIsNotNull(action);
            LinkInfo = supportLinkInfo;
            // Both arguments are required. Every click runs the action through
            // NavigateExternalCommand, even the no-op action used for links without a URL.
            Command = new NavigateExternalCommand(action);
        }
    }
}
