/*
 * Contract for the Ksvla service. It offers a status snapshot with a change event and asynchronous
 * connection and certificate-chain checks that report through callbacks. It can also mark a
 * certificate as trusted and offers two ways to obtain credentials for client settings. The
 * certificate methods split success and failure into separate callbacks, with a ResultCode on
 * error, while the admin-credential path returns a KsvlaError.
 */
namespace NorveVia.Kes.UI.Services.KSVLA
{
    using System;
    using System.Collections.Generic;
    using System.Security;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;

    public interface IKsvlaService
    {
        event KsvlaServicesStatusUpdatedHandler OnStatusUpdated;

        bool IsPersistentVm { get; }

        KsvlaServicesStatus GetServiceStatuses();

        void CheckViisAsync(string address, ushort port, Action<bool> callback);

        void GetCertificateChainAsync(
            string address,
            ushort port,
            Action<IList<Certificate>> successCallback,
            Action<ResultCode> errorCallback);

        void CheckIsCertificateChainValidAsync(
            string address,
            IList<Certificate> certificateChain,
            Action<bool, IList<CertificateValidationResults>> successCallback,
            Action<ResultCode> errorCallback);

        void MarkCertificateAsTrusted(Certificate certificate, IList<CertificateValidationResults> results);

        bool TryGetDomainCredentials(ClientSettings settings, out string login, out IList<byte> passwordStorage);

        KsvlaError TryGetCredentialsUsingAdmin(ClientSettings settings, string adminLogin, SecureString adminPassword, out string login, out IList<byte> password);
    }

    /// <summary>
    /// Ok is explicitly 0, and the other members follow as 1, 2 and 3 in declaration order, so
    /// inserting a member shifts the values of those after it.
    /// </summary>
    public enum KsvlaError
    {
        Ok = 0,
        Unknown,
        WrongPassword,
        ServerUnavailable
    }
}
