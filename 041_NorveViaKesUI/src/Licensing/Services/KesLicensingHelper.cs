/*
 * Static helpers that turn licensing data into display strings and classify activation result
 * codes. Two fixed code lists, for system-level and user-level activation errors, are split into
 * fatal and recoverable groups. That split comes from the single switch in IsRecoverableError, so
 * adding a code to a list without a matching case makes it fatal. The other helpers format key
 * serial numbers and ticket ids, check and mask activation codes, and map a key's licensed objects
 * or application id to supported platforms. They also load key-file bytes and detect the
 * trial-after-commercial case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Services
{
    public static class KesLicensingHelper
    {
        /// <summary>
        /// Result codes that can come from system-level activation; only the Get*Errors methods
        /// read this list.
        /// </summary>
        private static readonly ResultCode[] SupportedSystemActivationErrors =
        {
            (ResultCode)SdkResultCodesT.ERR_KSVLA_MASS_PACKAGE_EXPIRED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_LICENSE_ADD_CONDITIONALS,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILE_WRONG_FORMAT,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILE_CANCELED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_APID_SPECIFIED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PRIMARY_LICENSE_ADD_FORBIDDEN,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILES_PATH_EMPTY,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_WRONG_CONFIG_FOR_RESERVE_KEY,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_ALREADY_ADDED_OR_RESERVED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_WRONG_PERSONALIZATION,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_WRONG_PROFILE_MARKER_CONFIG,
            (ResultCode)SdkResultCodesT.ERR_LICSSS_LICENSING_ALREADY_INITIALIZED,
            (ResultCode)SdkResultCodesT.ERR_NO_TRUSTED_CRT_FILES,
            (ResultCode)SdkResultCodesT.ERR_TOO_MANY_CERTIFICATES,
            (ResultCode)SdkResultCodesT.ERR_LICSSS_CONFIG_PARSE_FAILED,
            (ResultCode)SdkResultCodesT.ERR_CERTIFICATES_NOT_FOUND,
            (ResultCode)SdkResultCodesT.ERR_TITLES_CACHE_NOT_FOUND,
            (ResultCode)SdkResultCodesT.ERR_CURL_SSL_SESSION_INIT_FAILED
        };

        /// <summary>
        /// Result codes tied to the key or activation data the user supplied; only the Get*Errors
        /// methods read this list.
        /// </summary>
        private static readonly ResultCode[] SupportedActivationErrors =
        {
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_CANNOT_OPEN_KEYFILE,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_CANT_BE_REMOVED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_NUMBER_FORMAT_INCORRECT,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_VALIDATION_FAILED_ILLEGAL_KEY,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_MALFORMED,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PRIMARYKEY_CANT_BE_REMOVED_DUE_UPDATERS,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PERSONALIZATION_FILE_WRONG_FORMAT,
            (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PERSONALIZATION_FILE_DOES_NOT_MATCH_KEY,
        };

        public static string GetStringSerialNumber(KeySerialNumberT keyId)
        {
            Guard.ArgumentIsNotNull(keyId);
            // Prints each field as zero-padded uppercase hex of at least 4, 6 and 8 digits. For
            // example, 0x1A, 0x2B and 0x3C give "001A-00002B-0000003C"; a wider value is printed
            // in full rather than cut.
            return $"{keyId.CustomerId,4:X4}-{keyId.ApplicationId,6:X6}-{keyId.SerialNumber,8:X8}";
        }

        public static bool CheckActivationCodeFormat(string activationCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(activationCode);
            // The pattern is not anchored, so any text containing four hyphen-joined groups of
            // five word characters passes, even with extra characters around it; \w also accepts
            // digits and underscores.
            return Regex.IsMatch(activationCode, @"\w{5}-\w{5}-\w{5}-\w{5}");
        }

        public static string MaskActivationCode(string activationCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(activationCode);
            // MaskActivationCode and the ticket branch of GetLicenseNumber both depend on this
            // check, so a code that fails it is rejected here before any replacement.
            Guard.Argument(CheckActivationCodeFormat(activationCode),
                "Activation code has invalid format");

            // AAAAA-BBBBB-CCCCC-DDDDD-> AXXXX-BXXXX-CXXXX-DXXXX
            return Regex.Replace(activationCode, @"(\w)\w{4}-(\w)\w{4}-(\w)\w{4}-(\w)\w{4}", "$1XXXX-$2XXXX-$3XXXX-$4XXXX");
        }

        public static bool IsFatalError(ResultCode errorCode)
        {
            // Any code without a case in IsRecoverableError, including an unknown one, counts as
            // fatal.
            return !IsRecoverableError(errorCode);
        }

        /// <summary>
        /// Codes are recoverable only when they are listed below; default returns false.
        /// </summary>
        public static bool IsRecoverableError(ResultCode errorCode)
        {
            bool result;
            switch (errorCode)
            {
                case (ResultCode)SdkResultCodesT.ERR_KSVLA_MASS_PACKAGE_EXPIRED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_LICENSE_ADD_CONDITIONALS:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILE_WRONG_FORMAT:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILE_CANCELED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_APID_SPECIFIED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PRIMARY_LICENSE_ADD_FORBIDDEN:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEYFILES_PATH_EMPTY:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_WRONG_CONFIG_FOR_RESERVE_KEY:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_ALREADY_ADDED_OR_RESERVED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_WRONG_PERSONALIZATION:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_WRONG_PROFILE_MARKER_CONFIG:
                // Recoverable even though it is in neither list, so the Get*Errors methods never
                // return it.
                case (ResultCode)SdkResultCodesT.ERR_CURL_LOAD_LIB_FAILED:

                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_CANNOT_OPEN_KEYFILE:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_CANT_BE_REMOVED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_NUMBER_FORMAT_INCORRECT:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_VALIDATION_FAILED_ILLEGAL_KEY:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_KEY_MALFORMED:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PERSONALIZATION_FILE_WRONG_FORMAT:
                case (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PERSONALIZATION_FILE_DOES_NOT_MATCH_KEY:

                case (ResultCode)SdkResultCodesT.ERR_LICSSS_LICENSING_ALREADY_INITIALIZED:
                case (ResultCode)SdkResultCodesT.ERR_NO_TRUSTED_CRT_FILES:
                case (ResultCode)SdkResultCodesT.ERR_TOO_MANY_CERTIFICATES:
                case (ResultCode)SdkResultCodesT.ERR_LICSSS_CONFIG_PARSE_FAILED:
                case (ResultCode)SdkResultCodesT.ERR_CERTIFICATES_NOT_FOUND:
                case (ResultCode)SdkResultCodesT.ERR_TITLES_CACHE_NOT_FOUND:
                case (ResultCode)SdkResultCodesT.ERR_CURL_SSL_SESSION_INIT_FAILED:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        public static ResultCode[] GetFatalSystemActivationErrors()
        {
            // Returns the system-list entries that have no case in IsRecoverableError, in list
            // order.
            return SupportedSystemActivationErrors.Where(IsFatalError).ToArray();
        }

        public static ResultCode[] GetFatalActivationErrors()
        {
            // PRIMARYKEY_CANT_BE_REMOVED_DUE_UPDATERS is in the activation list but has no case in
            // the switch, so it is the one entry returned.
            return SupportedActivationErrors.Where(IsFatalError).ToArray();
        }

        public static ResultCode[] GetRecoverableActivationErrors()
        {
            // Joins both lists in order and keeps the recoverable codes; here that gives 18 system
            // codes plus 7 activation codes, 25 in all.
            return SupportedSystemActivationErrors.Concat(SupportedActivationErrors)
                                                  .Where(IsRecoverableError)
                                                  .ToArray();
        }

        public static string GetLicenseNumber(KeyInfoT keyInfo)
        {
            Guard.ArgumentIsNotNull(keyInfo);

            switch (keyInfo.Id.Format)
            {
                case LicenseFormat.Ticket:
                    // A ticket with an empty license GUID shows the masked activation code, which
                    // must then pass the format check. Otherwise the GUID is printed in its
                    // default hyphenated form, in upper case.
                    return keyInfo.Id.TicketId.LicenseId == Guid.Empty
                               ? MaskActivationCode(keyInfo.ActivationCode)
                               : keyInfo.Id.TicketId.LicenseId.ToString().ToUpperInvariant();
                default:
                    // Every non-ticket format is shown as the hex serial number from
                    // GetStringSerialNumber.
                    return GetStringSerialNumber(keyInfo.Id.KeyId);
            }
        }

        public static KesLicenseSupportedPlatforms GetLicenseSupportedPlatforms(KeyInfoT keyInfo)
        {
            Guard.ArgumentIsNotNull(keyInfo);

            // A product id of zero means platforms are derived from the licensed object list
            // rather than the application id. For example, Workstation and Server objects give
            // WorkstationsAndServers, only Server gives Servers, and neither gives None.
            if (keyInfo.ProductId == 0)
            {
                bool hasWorkLicense = HasLicenseObject(keyInfo.LicensedObjectList,
                    (uint)global::NorveVia.Kes.UI.Services.Licensing.LicenseObjectIDs.Workstation);

                bool hasSecondaryLicense = HasLicenseObject(keyInfo.LicensedObjectList,
                    (uint)global::NorveVia.Kes.UI.Services.Licensing.LicenseObjectIDs.Server);

                if (hasWorkLicense)
                {
                    return hasSecondaryLicense
                        ? KesLicenseSupportedPlatforms.WorkstationsAndServers
                        : KesLicenseSupportedPlatforms.Workstations;
                }
                return hasSecondaryLicense
                    ? KesLicenseSupportedPlatforms.Servers
                    : KesLicenseSupportedPlatforms.None;
            }

            // Only these four application ids map to platforms; any other id yields None.
            switch (keyInfo.AppId)
            {
                case 1012:
                    return KesLicenseSupportedPlatforms.Workstations;
                case 1013:
                    return KesLicenseSupportedPlatforms.Servers;
                case 1105:
                case 1750:
                    return KesLicenseSupportedPlatforms.WorkstationsAndServers;
                default:
                    return KesLicenseSupportedPlatforms.None;
            }
        }

        public static IList<byte> ReadKeyFile(string keyFilePath)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(keyFilePath, nameof(keyFilePath));
            Guard.Argument(File.Exists(keyFilePath), $"Key file '{keyFilePath}' doesn't exist");

            try
            {
                byte[] contents = File.ReadAllBytes(keyFilePath);
                // The bytes are copied into a new list, which is the IList the caller receives.
                return contents.ToList();
            }
            catch (Exception error)
            {
                // Any exception while reading is traced, handed to the exception policy and turned
                // into a null result, so callers must check for null.
                KesActivationTracer.TraceError($"Unable to read key file '{keyFilePath}'. Exception: {error}");
                ExceptionPolicy.ProcessExceptionWithMessage(error, "KeyFileReadError", "Kes_LicenseActivation");
                return null;
            }
        }

        private static bool HasLicenseObject(IEnumerable<LicensedObjectT> licenseObjects, uint licenseObjectId)
        {
            // True if at least one licensed object carries the given id; an empty list gives
            // false.
            return licenseObjects.Any(licenseObject => licenseObject.LicensedObjectId == licenseObjectId);
        }

        public static bool IsAttemptToInstallTrialAfterCommercial(InvalidReason invalidReason, DateTime expirationDate)
        {
            // Both conditions must hold: the reason must be trial-after-commercial and the date
            // must be exactly 1 January 1970. Time of day is ignored, so any time on that date
            // matches.
            return invalidReason == InvalidReason.InvalidReasonAttemptTrialAfterCommercial &&
                   expirationDate.Day == 1 &&
                   expirationDate.Month == 1 &&
                   expirationDate.Year == 1970;
        }
    }
}
