using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    /// <summary>
    /// A module's digital signature as the application views show it: its trust flags, its
    /// signer and when it was signed. Unknown stands for a module whose signature was not read.
    /// </summary>
    public sealed class SignatureInfo
    {
        public static readonly SignatureInfo Unknown = new SignatureInfo(ModuleSignatureFlags.Empty, string.Empty, DateTime.MinValue);

        public SignatureInfo(ModuleSignatureFlags trustFlags, string signerName, DateTime signedTime)
        {
            TrustFlags = trustFlags;
            SignerName = signerName ?? string.Empty;
            SignedTime = signedTime;
        }

        public ModuleSignatureFlags TrustFlags { get; }

        /// <summary>
        /// The signer's organization, or its common name where the certificate names no
        /// organization.
        /// </summary>
        public string SignerName { get; }

        public DateTime SignedTime { get; }

        public bool IsSigned => TrustFlags.HasFlag(ModuleSignatureFlags.Signed);

        public bool IsTrusted => TrustFlags.HasFlag(ModuleSignatureFlags.Trusted);

        public static SignatureInfo Create(ModuleSignatureInfo moduleSignatureInfo)
        {
            var signerName = string.IsNullOrEmpty(moduleSignatureInfo.SignerOrganization)
                ? moduleSignatureInfo.SignerCommonName
                : moduleSignatureInfo.SignerOrganization;
            return new SignatureInfo((ModuleSignatureFlags)moduleSignatureInfo.TrustFlags, signerName, moduleSignatureInfo.SignedTime);
        }
    }
}
