using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Services {
    /// <summary>
    /// Commands that the message view models of a UCP connection chat send back to the sub-logic that pushed them.
    /// </summary>
    public interface IUcpCommandControllerBase {
        void UseOtherEmail( MessageItem requestingMessage );
        void SelectSecondFactor( IList<AuthFactorType> availableAuthFactors );
        void RequestRegion( Action<UcpRegionViewModel> onSubmit );
    }
}
