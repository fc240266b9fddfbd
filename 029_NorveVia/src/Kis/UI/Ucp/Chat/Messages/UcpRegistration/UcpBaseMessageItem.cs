/*
 * Base for registration chat messages that carries a registration scenario, set either through the
 * constructor or through the property.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    public abstract class UcpBaseMessageItem : MessageItem
    {
        private UcpRegistrationScenario _scenario;

        /// <summary>
        /// Leaves the scenario at its default value.
        /// </summary>
        protected UcpBaseMessageItem() { }

        protected UcpBaseMessageItem(UcpRegistrationScenario scenario)
        {
            _scenario = scenario;
        }

        public UcpRegistrationScenario Scenario
        {
            get => _scenario;
            set
            {
                // Returns early for an unchanged value, so listeners are notified only on real
                // changes.
                if (value == _scenario)
                    return;

                _scenario = value;
                RaisePropertyChanged(nameof(Scenario));
            }
        }
    }
}
