/*
 * Keeps a filtered snapshot of the active encryption challenges reported by the native facade, and
 * lets the UI activate responses and cancel, mail or save challenges. The snapshot is rebuilt from
 * the facade on construction, on Subscribe, and whenever the facade signals a new or changed
 * challenge; each rebuild replaces the list rather than editing it. Challenge operations first
 * check the model's Id against that snapshot, so a model the current user can no longer see is
 * rejected with only a log entry. Facade callbacks hand off to UI windows or to
 * ActiveChallengeResponsesChanged on a new task, so the callback does not wait for the UI.
 */
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.User;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class ChallengeResponseService : IChallengeResponseService
    {
        // keep track of active challenges
        private List<ChallengeModel> _challengeResponses;
        private readonly EncryptionViewLauncher _encryptionViewLauncher;
        private readonly ChallengeResponseFacadeEventsSubscription _challengeResponseFacadeEvents;
        private readonly IChallengeResponseFacade2 _challengeResponseFacade;
        private readonly IMailer _mailer;
        private readonly UserSidFilter _userSidFilter;

        /// <summary>
        /// The event starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action ActiveChallengeResponsesChanged = () => { };

        public ChallengeResponseService(
            IChallengeResponseFacade2 challengeResponseFacade,
            ChallengeResponseFacadeEventsSubscription challengeResponseFacadeEvents,
            EncryptionViewLauncher encryptionViewLauncher,
            IMailer mailer,
            UserSidFilter userSidFilter)
        {
            challengeResponseFacade
                .ArgumentIsNotNull();

            challengeResponseFacadeEvents
                .ArgumentIsNotNull();

            encryptionViewLauncher
                .ArgumentIsNotNull();

            mailer
                .ArgumentIsNotNull();

            userSidFilter
                .ArgumentIsNotNull();

            _challengeResponseFacade = challengeResponseFacade;
            _challengeResponseFacadeEvents = challengeResponseFacadeEvents;
            _challengeResponses = new List<ChallengeModel>();

            _encryptionViewLauncher = encryptionViewLauncher;
            _mailer = mailer;
            _userSidFilter = userSidFilter;

            // Fills the snapshot right away so HasActiveChallengeResponses and the Id checks work
            // before Subscribe is called.
            UpdateActiveChallengeResponses();
        }

        public void Subscribe()
        {
            _challengeResponseFacadeEvents.OnActiveChallengesChangedEvent += OnActiveChallengesChanged;
            _challengeResponseFacadeEvents.OnExternalResponseActivationEvent += OnExternalResponseActivationEvent;
            _challengeResponseFacadeEvents.OnChallengeTriggeredEvent += OnChallengeTriggeredEvent;

            // Refreshes again after the handlers are attached, picking up any change the facade
            // made between construction and subscription.
            UpdateActiveChallengeResponses();
        }

        public bool HasActiveChallengeResponses => _challengeResponses.Any();

        /// <summary>
        /// Returns the live field, not a copy; after a refresh, callers holding the old reference
        /// keep the old list.
        /// </summary>
        public IList<ChallengeModel> ActiveChallengeResponseItems =>
            _challengeResponses;

        public ChallengeActivateResult ActivateResponseFile(string filePath)
        {
            filePath.ArgumentIsNotNullOrEmpty();

            var result = _challengeResponseFacade.ActivateResponse(filePath);
            // Failures go through ConvertToChallengeActivateResult, which turns the not-found code
            // into NotFoundError and every other failure into CorruptedError.
            if (result != ResultCode.sOk)
            {
                Trace.TraceError($"ActivateResponse failed with error '{result}' for path '{filePath}'");
                return ConvertToChallengeActivateResult(result);
            }

            Trace.TraceInformation($"ActivateResponse completed for path '{filePath}'");
            return ChallengeActivateResult.Successful;
        }

        public void RemoveChallenge(ChallengeModel model)
        {
            model.ArgumentIsNotNull();

            // Only Ids in the current filtered snapshot can be cancelled; the snapshot itself is
            // not changed here and only follows a later refresh.
            if (!IsKnownModel(model))
            {
                Trace.TraceError($"RemoveChallenge failed. Model with Id '{model.Id}' not found");
                return;
            }

            var result = _challengeResponseFacade.CancelChallenge(model.Id);
            if (result != ResultCode.sOk)
            {
                Trace.TraceError($"RemoveChallenge failed with error '{result}' for Id '{model.Id}'");
            }

            Trace.TraceInformation($"RemoveChallenge completed for Id '{model.Id}'");
        }

        public void SendChallenge(ChallengeModel model)
        {
            model.ArgumentIsNotNull();

            if (!IsKnownModel(model))
            {
                Trace.TraceError($"SendChallenge failed. Model with Id '{model.Id}' not found");
                return;
            }

            // save model to attachment
            var attachmentFilePath = SaveToFile(model, Path.GetTempPath());
            // The challenge bytes go to the system temp folder under DefaultSaveFileName,
            // overwriting any file of that name there; null means the folder was missing.
            if (attachmentFilePath == null)
            {
                Trace.TraceError($"SendChallenge failed. Model with Id '{model.Id}' not saved to file");
                return;
            }

            // save email params
            var mailSubject = model.MailSubject;
            var mailBody = model.MailBody;
            // The mail has exactly one recipient, the model's default address, and one attachment
            // whose display name matches the saved file name.
            var mailRecipients = new List<Recipient>
            {
                new Recipient { Address = model.MailRecipient }
            };
            var mailAttachments = new List<Attachment>
            {
                new Attachment { FilePath = attachmentFilePath, DisplayName = model.DefaultSaveFileName }
            };

            // start sending
            var result = _mailer.SendMail(mailRecipients, mailSubject, mailBody, mailAttachments);
            // A false return from the mailer is only logged; the method gives the caller no
            // result.
            if (!result)
            {
                Trace.TraceError($"SendChallenge failed. Model with Id '{model.Id}' not sended");
            }

            Trace.TraceInformation($"SendChallenge completed for Id '{model.Id}'. Mail recipient '{model.MailRecipient}'");
        }

        public void SaveChallengeToFile(ChallengeModel model, string folderPath)
        {
            model.ArgumentIsNotNull();
            folderPath.ArgumentIsNotNullOrEmpty();

            if (!IsKnownModel(model))
            {
                Trace.TraceError($"SaveChallengeToFile failed. Model with Id '{model.Id}' not found");
                return;
            }

            // The written path is discarded; a missing folder only logs an error, while exceptions
            // from file creation propagate to the caller.
            SaveToFile(model, folderPath);
        }

        private void OnActiveChallengesChanged()
        {
            Trace.TraceInformation($"OnActiveChallengesChanged raised");

            // The snapshot is rebuilt before the event fires, so handlers reading
            // ActiveChallengeResponseItems see the new list.
            UpdateActiveChallengeResponses();
            Task.Factory.StartNew(() =>
            {
                ActiveChallengeResponsesChanged();
            });
        }

        private void OnChallengeTriggeredEvent(ChallengeInfoUI challengeInfo)
        {
            var uniqueId = challengeInfo.UniqueId;
            Trace.TraceInformation($"Challenge triggered with for Id '{uniqueId}'");

            // The Id is copied out before the task starts, and the snapshot is refreshed so
            // IsKnownModel accepts the new challenge when the user acts on it.
            UpdateActiveChallengeResponses();
            Task.Factory.StartNew(() =>
            {
                _encryptionViewLauncher.ShowChallengeCreatedWindow(uniqueId);
            });
        }

        private void OnExternalResponseActivationEvent(Int32 activationResult)
        {
            // The raw integer is the facade's result code; there is no snapshot refresh here, and
            // only the mapped result is shown.
            var result = (ResultCode)activationResult;
            Trace.TraceInformation($"ExternalResponseActivation completed with result '{result}'");

            var activateResult = ConvertToChallengeActivateResult(result);

            Task.Factory.StartNew(() =>
            {
                _encryptionViewLauncher.ShowChallengeActivationResultWindow(activateResult);
            });
        }

        private void UpdateActiveChallengeResponses()
        {
            IList<ChallengeInfoUI> activeChallenges = new List<ChallengeInfoUI>();
            // The list is passed by ref, so the facade may fill it or replace it.
            var facadeResult = _challengeResponseFacade.GetActiveChallenges(ref activeChallenges);
            if (facadeResult != ResultCode.sOk)
            {
                // On failure the snapshot is emptied rather than kept stale, so every Id check
                // fails until the next successful refresh.
                _challengeResponses = new List<ChallengeModel>();
                Trace.TraceError($"GetActiveChallenges failed with error '{facadeResult}'");
                return;
            }
            // Keeps only challenges whose SID the filter accepts as the current user or local
            // system; the log below counts the list before this filter.
            _challengeResponses = activeChallenges
                .Where(c => _userSidFilter.IsCurrentUserOrLocalSystem(c.UserSid))
                .Select(c => new ChallengeModel(c))
                .ToList();
            Trace.TraceInformation($"GetActiveChallenges returned '{activeChallenges.Count}' challenges");
        }

        private static string SaveToFile(ChallengeModel model, string folderPath)
        {
            // check folder exists
            if (!Directory.Exists(folderPath))
            {
                Trace.TraceError($"SaveToFile failed. Directory '{folderPath}' not found");
                return null;
            }

            // save document to file
            var filePath = Path.Combine(folderPath, model.DefaultSaveFileName);
            var stream = model.ChallengeRawData;
            // FileMode.Create truncates an existing file, and FileShare.Read lets others read it
            // while the bytes are written.
            using (var file = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                file.Write(stream, 0, stream.Length);
            }

            Trace.TraceInformation($"SaveToFile completed for Id '{model.Id}'. File location '{filePath}'");

            return filePath;
        }

        /// <summary>
        /// Declared const so it can serve as a pattern in the switch below; unchecked permits the
        /// constant conversion of a literal above int.MaxValue.
        /// </summary>
        private const ResultCode ResponseNotFound = unchecked((ResultCode)0x8000004C);

        /// <summary>
        /// sOk maps to Successful, ResponseNotFound to NotFoundError, and every other code,
        /// including unknown ones, to CorruptedError.
        /// </summary>
        private static ChallengeActivateResult ConvertToChallengeActivateResult(ResultCode ekaResult) =>
            ekaResult switch
            {
                ResultCode.sOk => ChallengeActivateResult.Successful,
                ResponseNotFound => ChallengeActivateResult.NotFoundError,
                _ => ChallengeActivateResult.CorruptedError
            };

        /// <summary>
        /// Matches by Id only, so an older model instance still counts as known while a challenge
        /// with its Id remains in the snapshot.
        /// </summary>
        private bool IsKnownModel(ChallengeModel model) =>
            _challengeResponses.Any(c => c.Id == model.Id);

        /// <summary>
        /// Shared by every instance and subclass, under the Encryption component name.
        /// </summary>
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Encryption");
    }
}
