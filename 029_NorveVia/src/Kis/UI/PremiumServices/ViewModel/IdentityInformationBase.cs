/*
 * Holds the support-contact data a premium-services view shows, built from a native licensing
 * result. Update either resets everything when given null, or filters and converts the native
 * contacts through two abstract hooks that subclasses supply, removes duplicates, sorts them and
 * sets the state from the count. SwitchToInProgress clears the same data and marks a pending load.
 * Every change ends with one RaiseAllPropertiesChanged call instead of separate property
 * notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.PremiumServices.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.licensing;
using PremiumServicesContactsResult2 = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult2;
using PremiumServicesContact2 = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public abstract class IdentityInformationBase : BaseViewModel
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("PremiumSupport");

        public IdentityContact SingleContact { get; private set; }
        public ObservableCollection<IdentityContact> Contacts { get; private set; } = new ObservableCollection<IdentityContact>();
        public ContactsState State { get; private set; } = ContactsState.Empty;
        public string PinCode { get; private set; } = string.Empty;
        public string LiveChatUrl { get; private set; }

        /// <summary>
        /// True only when the PIN is not blank and at least one contact has a phone number.
        /// </summary>
        public bool HasPinCodeAndAtLeastOnePhoneNumber => PinCode.IsNotNullOrWhiteSpace() && Contacts.Any(c => c.HasPhoneNumber);

        public virtual void Update(PremiumServicesContactsResult2 nativeContacts = null)
        {
            if (nativeContacts == null)
            {
                // no data
                TraceInfo("Received null");
                State = ContactsState.Empty;
                Contacts.Clear();
                SingleContact = null;
                PinCode = string.Empty;
                LiveChatUrl = null;

                RaiseAllPropertiesChanged();
            }
            else
            {
                TraceInfo($"Received {nativeContacts.Contacts.Count} contacts");

                // Contacts gets a new collection instead of being refilled, so bound views see it
                // only through the notification raised at the end.
                Contacts = new ObservableCollection<IdentityContact>(nativeContacts.Contacts
                    .Where(IsContactRelevant).Select(CreateViewModel)
                    .Distinct()

                    // contacts w/o phone number must go last
                    .OrderBy(q => !q.HasPhoneNumber)
                    .ThenBy(q => q.CountryName));

                TraceInfo($"After filter: {Contacts.Count} contacts");

                // Null when no contact passed the filter.
                SingleContact = Contacts.FirstOrDefault();
                PinCode = nativeContacts.DaldarioSupportPinCode;
                LiveChatUrl = nativeContacts.DaldarioSupportChatUrl;
                // For example, 0 contacts gives Empty, 1 gives Single and 3 gives Multiple.
                State = Contacts.Count == 0 ? ContactsState.Empty : Contacts.Count == 1 ? ContactsState.Single : ContactsState.Multiple;

                TraceInfo($"State: {State}");

                RaiseAllPropertiesChanged();
            }
        }

        public void SwitchToInProgress()
        {
            TraceInfo("SwitchToInProgress");
            State = ContactsState.Progress;

            Contacts.Clear();
            SingleContact = null;
            PinCode = string.Empty;
            LiveChatUrl = null;

            RaiseAllPropertiesChanged();
        }

        protected abstract bool IsContactRelevant(PremiumServicesContact2 contact);
        protected abstract IdentityContact CreateViewModel(PremiumServicesContact2 contact);

        protected void TraceInfo(string message)
        {
            // Prefixes the message with the runtime subclass name, so each derived view model's
            // lines can be told apart.
            _tracer.TraceInformation($"{GetType().Name}\t {message}");
        }

        /// <summary>
        /// All is true on an empty collection, so having no contacts also counts as having no
        /// phone.
        /// </summary>
        public bool IsNoPhone => Contacts.All(c => !c.HasPhoneNumber);

    }
}
