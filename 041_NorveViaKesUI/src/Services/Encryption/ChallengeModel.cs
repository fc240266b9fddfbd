/*
 * Wraps one native challenge record as an immutable UI model. The constructor reads each value it
 * needs from ChallengeInfoUI once and exposes it through getter-only properties. On the way it
 * converts the appearance time to local time, the serialized request to a byte array, the numeric
 * type to ChallengeEncryptionType and the binary user SID to its string form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Extensions.DateTimes;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class ChallengeModel
    {
        public ChallengeModel(ChallengeInfoUI challengeInfoUI)
        {
            Id = challengeInfoUI.UniqueId;
            CreationDateTime = challengeInfoUI.TimeOfAppearance.ToLocalTimeSafe();
            // ToArray gives the model its own array, which is later written out unchanged as the
            // challenge file.
            ChallengeRawData = challengeInfoUI.SerializedChallengeRequest.ToArray();
            EncryptedFiles = challengeInfoUI.EncryptedFiles;
            // This is a plain cast, so a numeric value with no named member still converts without
            // error.
            Type = (ChallengeEncryptionType)challengeInfoUI.Type;
            DefaultSaveFileName = challengeInfoUI.DefaultSaveFileName;
            DeviceFriendlyName = challengeInfoUI.DeviceFriendlyName;
            MailBody = challengeInfoUI.DefaultMailBody;
            MailRecipient = challengeInfoUI.DefaultMailRecipient;
            MailSubject = challengeInfoUI.DefaultMailSubject;
            UserSid = PrincipalInfoProvider.BinarySidToStringSid(challengeInfoUI.UserSid);
        }

        public ulong Id { get; }

        public ChallengeEncryptionType Type { get; }

        public DateTime CreationDateTime { get; }

        public IList<string> EncryptedFiles { get; }

        public byte[] ChallengeRawData { get; }

        public string MailBody { get; }

        public string MailSubject { get; }

        public string MailRecipient { get; }

        public string DefaultSaveFileName { get; }

        public string DeviceFriendlyName { get; }

        public string UserSid { get; }
    }
}
