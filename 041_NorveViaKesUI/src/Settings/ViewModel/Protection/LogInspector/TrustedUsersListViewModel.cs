/*
 * Holds the editable list of trusted users built from local SIDs and KSC policy logins. Adding
 * asks the view, through SelectUserRequestInteraction, to pick directory objects; the callback
 * turns the picked objects into local principals and appends those not already listed. DeleteItem
 * removes the entry passed to it.
 */
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Kes.UI.LogInspector.Settings.Services;
using NorveVia.Kis.UI.DirectoryObjectPicker;
using NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.DialogService;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class TrustedUsersListViewModel : BaseViewModel
    {
        public ConfirmationRequest<DirectoryObject> SelectUserRequestInteraction { get; } = new ConfirmationRequest<DirectoryObject>();

        public TrustedUsersListViewModel(IEnumerable<string> localUserSids, IEnumerable<string> kscPolicyUserLogins, bool isLocked)
        {
            var localPrincipals = localUserSids.Select(static s => PrincipalViewModel.CreateFromLocalUserSid(s));
            var kscPolicyPrincipals = kscPolicyUserLogins.Select(static s => PrincipalViewModel.CreateFromKscPolicyUserName(s));
            // Policy entries come first, followed by local ones, and each group keeps its input
            // order.
            Items = new ObservableCollection<PrincipalViewModel>(kscPolicyPrincipals.Concat(localPrincipals));

            AddItem = new DelegateCommand(AddUsers);
            // The command parameter is cast with as, so anything that is not a PrincipalViewModel
            // becomes null and nothing is removed.
            DeleteItem = new DelegateCommand<object>(item => Items.Remove(item as PrincipalViewModel));

            IsUnlocked = !isLocked;
        }

        public ICommand AddItem { get; }

        public ICommand DeleteItem { get; }

        public ObservableCollection<PrincipalViewModel> Items { get; }

        public bool IsUnlocked { get; }

        private void AddUsers()
        {
            // A fresh DirectoryObject is the request payload, and only the SelectedObjects of what
            // the view returns are used.
            SelectUserRequestInteraction.Raise(new DirectoryObject(), objects => AddPrincipals(objects.SelectedObjects));
        }

        private void AddPrincipals(IEnumerable<IDirectoryObject> objects)
        {
            // Exclude duplicates
            var existing = Items.Where(static p => p.PrincipalSource == PrincipalSourceType.LocalUser)
                                        .Select(static p => p.PrincipalName)
                                        .ToHashSet(StringComparer.OrdinalIgnoreCase);

            // Account names are matched ignoring case, and only against LocalUser entries, so an
            // existing "Admin" blocks a picked "admin". Each kept object is re-created from its
            // SID, which looks up its name again.
            Items.AddRange(objects.Where(o => !existing.Contains(o.Account))
                                    .Select(static o => PrincipalViewModel.CreateFromLocalUserSid(o.Sid)));
        }
    }
}
