/*
 * Edits a list of website exclusion entries, each a URL with a Blocked flag and a mask flag, on
 * top of a generic editable settings list. The constructor builds a URL validator and four bulk
 * commands that set one flag on the selected entries and apply the list at once. Committing a
 * single entry takes several steps in order: validation, then an asynchronous password check,
 * then, on the UI thread, an optional confirmation when another entry matches only in encoded
 * form. Only after these does it run the base commit and the OnCommited hook. Two entries count as
 * duplicates when their URLs are equal either as written or once encoded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Extensions;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Reporting.Factory;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Core.RelayCommand;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Internet
{
    public class WebsitesExclusionsViewModel :
        EditableSettingsListViewModel<WebControlBlackWhiteListItem, WebsiteExclusion>
    {
        private readonly IPasswordAllowanceChecker _passwordAllowanceChecker;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        public WebsitesExclusionsViewModel(
            [NotNull] Reports.Internet.WebsiteExclusionList websiteExclusions,
            [NotNull] IPasswordAllowanceChecker passwordAllowanceChecker,
            [NotNull] ValidatorsFactory validatorsFactory,
            Func<WebControlBlackWhiteListItem, WebsiteExclusion> holderFactory)
            : base(websiteExclusions, holderFactory)
        {
            _passwordAllowanceChecker = passwordAllowanceChecker.EnsureArgumentIsNotNull();
            // The URL may omit its protocol, may use "*" as a mask, and its protocol must be one
            // of NetworkProtocol.All; IsCommitAllow relies on this validator.
            _urlValidator = validatorsFactory.EnsureArgumentIsNotNull().Url().ProtocolMaybeUnspecified().AllowMask("*")
                                             .MustSupportProtocols(NetworkProtocol.All);
            SameEncodedUrlExistsConfirmationRequest = new ConfirmationRequest();

            // Each command sets one flag to a fixed value, and its can-execute predicate tests the
            // opposite value of that flag; for example, Allow sets Blocked to false and tests
            // item.Blocked.
            AllowCommand = new RelayCommand<IEnumerable>(
                items => Apply(items, item => item.Blocked = false),
                items => CommandBuilder.CheckAnythingSelected<WebControlBlackWhiteListItem>(items, item => item.Blocked));

            DisallowCommand = new RelayCommand<IEnumerable>(
                items => Apply(items, item => item.Blocked = true),
                items => CommandBuilder.CheckAnythingSelected<WebControlBlackWhiteListItem>(items, item => !item.Blocked));

            MarkUrlAsMaskCommand = new RelayCommand<IEnumerable>(
                items => Apply(items, item => item.needExpandMask = true),
                items => CommandBuilder.CheckAnythingSelected<WebControlBlackWhiteListItem>(items, item => !item.needExpandMask));

            MarkUrlAsExactAddressCommand = new RelayCommand<IEnumerable>(
                items => Apply(items, item => item.needExpandMask = false),
                items => CommandBuilder.CheckAnythingSelected<WebControlBlackWhiteListItem>(items, item => item.needExpandMask));
        }

        public void EditOrAddIfNotExists([NotNull] string websiteUrl)
        {
            websiteUrl.ArgumentIsNotNull();
            
            var webControlBlackWhiteListItem = ParentalControlSettings.FindItemByUrl(Items, websiteUrl);
            // When no entry matches, a new one is started with the given URL as Name and
            // needExpandMask false, so it is treated as an exact address. Otherwise the matching
            // entry is opened for editing.
            if (webControlBlackWhiteListItem == null)
            {
                StartAddingItem(() => new WebControlBlackWhiteListItem {Name = websiteUrl, needExpandMask = false});
            }
            else
            {
                StartEditingItem(webControlBlackWhiteListItem);
            }
        }
        
        public override ListEditionState DialogMode
        {
            get { return base.DialogMode; }
            set
            {
                base.DialogMode = value;
                // The assertion runs after the base setter, so it checks the stored value; only
                // the Add, Edit and List modes are expected here.
                Guard.Assert(
                    DialogMode == ListEditionState.Add || DialogMode == ListEditionState.Edit ||
                    DialogMode == ListEditionState.List,
                    "DialogMode == ListEditionState.Add || DialogMode == ListEditionState.Edit || DialogMode == ListEditionState.List");
            }
        }

        public ConfirmationRequest SameEncodedUrlExistsConfirmationRequest { get; private set; }

        public ICommand AllowCommand { get; private set; }

        public ICommand DisallowCommand { get; private set; }

        public ICommand MarkUrlAsMaskCommand { get; private set; }

        public ICommand MarkUrlAsExactAddressCommand { get; private set; }

        protected override bool AreDuplicates(WebControlBlackWhiteListItem url1,
                                              WebControlBlackWhiteListItem url2)
        {
            url1.ArgumentIsNotNull();
            url2.ArgumentIsNotNull();
            // The two checks are joined with OR, so two spellings of one address that become equal
            // after encoding block each other as duplicates.
            return WebsiteUrlHelpers.AreEqualUrls(url1.Name, url2.Name)
                   || WebsiteUrlHelpers.AreEqualEncodedUrls(url1.Name, url2.Name);
        }

        protected override bool IsCommitAllow(WebsiteExclusion editedItem)
        {
            // A commit is allowed only when the validator returns exactly UrlValidationError.Ok
            // for the entry's Name.
            return _urlValidator.Validate(editedItem.NativeItem.Name) == UrlValidationError.Ok;
        }

        protected override void Commit()
        {
            ParCtrlTrace.Tracer.TraceInformation(
                $"InternetUsage: Website exclusion is commited. {ParentalControlSettings.FieldsToString(EditableItem.NativeItem)}, DialogMode = {DialogMode}");

            // Validating before the password check means an invalid URL returns at once, with no
            // password or permission prompt.
            if (!IsCommitAllow(EditableItem))
                return;

            _passwordAllowanceChecker.CheckActionAllowedAsync(SecureDesktopRequestReason.settings_ParentalControl,
                SecureDesktopRequestMode.smAdministratorForProtectedByPassword)
                                     .ContinueOnUi(allowed =>
                                     {
                                         // When the check reports not allowed, the continuation
                                         // does nothing: there is no base commit and no OnCommited
                                         // call.
                                         if (allowed)
                                         {
                                             // The item is captured here because the confirmation
                                             // callback may run later, after user interaction, and
                                             // OnCommited must get the entry that was being
                                             // committed.
                                             WebsiteExclusion editableItem = EditableItem;

                                             ConfirmSameEncodedUrlExists(() =>
                                             {
                                                 base.Commit();
                                                 OnCommited(editableItem);
                                             });
                                         }
                                     });
        }

        /// <summary>
        /// Hook for derived classes; it runs only after base.Commit has completed for an allowed
        /// and confirmed entry, and it is empty by default.
        /// </summary>
        protected virtual void OnCommited(WebsiteExclusion editableItem)
        {
        }

        private void ConfirmSameEncodedUrlExists(Action onConfirmed)
        {
            string newUrl = EditableItem.NativeItem.Name;
            // An entry with a literally equal URL is excluded; only one that differs as written
            // but matches when encoded triggers the confirmation.
            WebControlBlackWhiteListItem existingSameEncoded = Items.FirstOrDefault(item =>
                !WebsiteUrlHelpers.AreEqualUrls(item.Name, newUrl) && WebsiteUrlHelpers.AreEqualEncodedUrls(item.Name, newUrl));
            if (existingSameEncoded != null)
            {
                // onConfirmed is passed as the confirm callback and null as the other, so the
                // commit continues only through the user's confirmation.
                SameEncodedUrlExistsConfirmationRequest.Raise(
                    new SameEncodedUrlExistsConfirmation(newUrl, existingSameEncoded.Name), onConfirmed, null);
            }
            else
                onConfirmed();
        }

        private void Apply(IEnumerable selectedExclusions, Action<WebControlBlackWhiteListItem> modifyAction)
        {
            // A selection that is already an IList of entries is used as is; any other sequence is
            // cast element by element, which throws on a foreign type, and nulls are dropped.
            var items = selectedExclusions as IList<WebControlBlackWhiteListItem> ?? selectedExclusions.Cast<WebControlBlackWhiteListItem>().Where(item => item != null).ToList();

            // On an empty selection nothing is changed or traced, and ApplyChanges is not called.
            if (!items.Any()) return;

            foreach (var v in items)
            {
                modifyAction(v);
            }

            // A single entry is traced with its field details; several entries are traced only by
            // their count.
            if (items.Count == 1)
            {
                ParCtrlTrace.Tracer.TraceInformation(
                    $"InternetUsage: Website exclusion is commited. {ParentalControlSettings.FieldsToString(items.FirstOrDefault())}");
            }
            else
            {
                ParCtrlTrace.Tracer.TraceInformation($"InternetUsage: {items.Count} website exclusions are commited.");
            }

            // Bulk flag changes are written through the settings list directly, without the
            // validation, password check and confirmation used by Commit.
            _settingsList.ApplyChanges();
        }
    }
}
