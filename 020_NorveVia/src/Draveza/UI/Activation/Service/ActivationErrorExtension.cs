/*
 * Turns an ActivationError into the string parameters the activation UI uses to report an error.
 * CreateParameters first looks up the error's category in ErrorCategoryMap, then its numeric code
 * in LegacyErrorMap, falling back to the enum's own value when the error is absent there. An
 * uncategorized error yields a single ErrorCode entry. A categorized one gets the fixed
 * DefaultLegacyErrorCode as ErrorCode, plus two extra entries holding the category number and the
 * specific code. Both tables are static, built once when the class is first used, and the code
 * here only reads them.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Enums.Activation;

namespace NorveVia.Kis.UI.Activation.Service;

/// <summary>
/// Extension methods on ActivationError, called as error.CreateParameters(item); the class keeps no
/// state besides the two read-only tables and the constant.
/// </summary>
public static class ActivationErrorExtension
{
    /// <summary>
    /// Builds a new dictionary on each call, with keys compared case-insensitively under the
    /// invariant culture, so a lookup of "errorcode" finds "ErrorCode". The item argument only
    /// forms the ActionUiControlName value: item "Main" gives "Main.ActvnErr", and a null item
    /// gives ".ActvnErr" because C# string concatenation treats null as empty.
    /// </summary>
    public static IDictionary<string, string> CreateParameters(this ActivationError error, string item)
    {
        // The category, not the code, chooses the branch; an error missing from ErrorCategoryMap
        // comes back as Default.
        ErrorCategory errorCategory = GetErrorCategory(error);
        // Uncategorized errors report their own code directly, with no category entries. For
        // example, ADK_E_ExpiredLicense gives ErrorCode "155684870".
        if (errorCategory == ErrorCategory.Default)
        {
            // ErrorCode here is whatever GetLegacyErrorCode returns. That is the raw enum value
            // when the error is missing from both tables.
            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
            {
                { "ErrorCode", GetLegacyErrorCode(error).ToString() },
                { "ActionUiControlName", item + ".ActvnErr" }
            };
        }

        // Categorized errors put the constant DefaultLegacyErrorCode in ErrorCode and move the
        // real code to OnlineActivationServerSpecificError, with the category's numeric value
        // beside it. ADK_E_RequestTimeOut gives ErrorCode "2303168600", the Http value as category
        // and "408" as specific code. The category entry is needed because specific codes overlap
        // between groups: POST_ID_ERROR_UnknownError (Server) and ADK_E_OperationFailed (Logical)
        // both map to 1.
        return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
            { "ErrorCode", DefaultLegacyErrorCode.ToString() },
            { "OnlineActivationServerError", ((uint)errorCategory).ToString() },
            { "OnlineActivationServerSpecificError", GetLegacyErrorCode(error).ToString() },
            { "ActionUiControlName", item + ".ActvnErr" }
        };
    }

    /// <summary>
    /// Looks the error up in LegacyErrorMap; an unmapped error falls back to its enum value
    /// converted to uint. POST_ID_ERROR_MethodNotFound, for instance, has a category but no entry
    /// here, so its specific code is its raw enum value.
    /// </summary>
    private static uint GetLegacyErrorCode(ActivationError error)
    {
        return LegacyErrorMap.TryGetValue(error, out uint code)
            ? code
            : (uint)error;
    }

    /// <summary>
    /// Returns ErrorCategory.Default for any error not listed in ErrorCategoryMap, and
    /// CreateParameters reads that value as "no category".
    /// </summary>
    private static ErrorCategory GetErrorCategory(ActivationError error)
    {
        return ErrorCategoryMap.TryGetValue(error, out ErrorCategory category)
            ? category
            : ErrorCategory.Default;
    }

    /// <summary>
    /// Maps each error to the numeric code placed in the UI parameters. Values are not unique, so a
    /// code cannot be traced back to a single error. ADK_E_LicenseKeyIsBlocked and
    /// ADK_E_LicenseSerialNumberIsUnknown share 155684883, and
    /// POST_ID_ERROR_Activation_CodeRejectedNotForRegion and
    /// POST_ID_ERROR_Activation_CodeTypeMismatch share 27. Keys must stay unique: the collection
    /// initializer calls Add, and a repeated key would throw when the class is initialized.
    /// </summary>
    private static readonly Dictionary<ActivationError, uint> LegacyErrorMap = new()
    {
        {
            ActivationError.NP_E_UsingBlockedLicenseKey, 2303168515
        },
        {
            ActivationError.AS_E_NeededUpgrade, 2303168516
        },
        {
            ActivationError.ADK_E_ExpiredLicense, 155684870
        },
        {
            ActivationError.AS_E_UsingUsedLicenseKey, 2303168517
        },
        {
            ActivationError.ADK_E_ProductNotActivated, 155684871
        },
        {
            ActivationError.ADK_E_LicensePoolIsFull, 155684872
        },
        {
            ActivationError.ADK_E_LicenseKeyFromVolumeLicensing, 155684873
        },
        {
            ActivationError.ADK_E_LicenseKeyWithRetailDistrNumber, 155684874
        },
        {
            ActivationError.ADK_E_NoLicensesInAppPack, 155684877
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberIsInvalid, 155684881
        },
        {
            ActivationError.ADK_E_LicenseKeyIsUnknown, 155684882
        },
        {
            ActivationError.ADK_E_LicenseKeyIsBlocked, 155684883
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberIsUnknown, 155684883
        },
        {
            ActivationError.ADK_E_LicenseKeyNotForThisProduct, 155684884
        },
        {
            ActivationError.ADK_E_LicenseKeyNotForThisProductGroup, 155684885
        },
        {
            ActivationError.ADK_E_LicenseKeyNotForThisRegion, 155684886
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberIsNotForProduct, 155684887
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberDoesntCoverThisRegion, 155684888
        },
        {
            ActivationError.ADK_E_LicenseKeyHasNotEnoughActivations, 155684892
        },
        {
            ActivationError.ADK_E_LicenseActivationCodeIsUnknown, 155684894
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberPoolIsFull, 155684895
        },
        {
            ActivationError.ADK_E_LicenseKeyHasNotEnoughActivationsPerCustomer, 155684889
        },
        {
            ActivationError.ADK_E_SerialNumberHasNotEnoughActivations, 155684896
        },
        {
            ActivationError.ADK_E_ActivationCodeNotForRegion, 155684899
        },
        {
            ActivationError.ADK_E_ContentDeliveryNeedsLicenseKey, 2303168589
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberNotFound, 2303168597
        },
        {
            ActivationError.ADK_E_ResellerCodeAndLicenseKeyResellerMismatch, 2303168601
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberWasCreatedBySubreseller, 2303168614
        },
        {
            ActivationError.ADK_E_InvalidRealHostUri, 400
        },
        {
            ActivationError.ADK_E_InvalidRequest, 401
        },
        {
            ActivationError.ADK_E_AccessForbidden, 402
        },
        {
            ActivationError.ADK_E_ResourceNotFound, 403
        },
        {
            ActivationError.ADK_E_OperationNotAllowed, 404
        },
        {
            ActivationError.ADK_E_SizeIsGreaterThanAcceptable, 405
        },
        {
            ActivationError.ADK_E_AcceptTypeNotSupported, 406
        },
        {
            ActivationError.ADK_E_ProxyAuthenticationRequired, 407
        },
        {
            ActivationError.ADK_E_RequestTimeOut, 408
        },
        {
            ActivationError.ADK_E_DeProductId1400, 409
        },
        {
            ActivationError.ADK_E_DeProductId1401, 410
        },
        {
            ActivationError.ADK_E_DeProductId1402, 411
        },
        {
            ActivationError.ADK_E_DeProductId1403, 412
        },
        {
            ActivationError.ADK_E_RequestBodyIsNull, 413
        },
        {
            ActivationError.ADK_E_ContentTypeIsNotSpecified, 414
        },
        {
            ActivationError.ADK_E_ContentTypeNotSupported, 415
        },
        {
            ActivationError.ADK_E_IdenticalRequestsProhibited, 449
        },
        {
            ActivationError.POST_ID_ERROR_UnknownError, 1
        },
        {
            ActivationError.POST_ID_ERROR_InvalidCode, 2
        },
        {
            ActivationError.POST_ID_ERROR_FakeCode, 3
        },
        {
            ActivationError.POST_ID_ERROR_CodeFromVolumeLicensing, 4
        },
        {
            ActivationError.POST_ID_ERROR_NoImageDownloaded, 5
        },
        {
            ActivationError.POST_ID_ERROR_NotActivated, 6
        },
        {
            ActivationError.POST_ID_ERROR_ResellerNotMatched, 7
        },
        {
            ActivationError.POST_ID_ERROR_UnknownGeoIP, 8
        },
        {
            ActivationError.POST_ID_ERROR_IDGeoReject, 9
        },
        {
            ActivationError.POST_ID_ERROR_Reseller_SnReject, 10
        },
        {
            ActivationError.POST_ID_ERROR_InvalidProductId, 11
        },
        {
            ActivationError.POST_ID_ERROR_ProductNotMatched, 12
        },
        {
            ActivationError.POST_ID_ERROR_Reserved, 13
        },
        {
            ActivationError.POST_ID_ERROR_OldProd, 14
        },
        {
            ActivationError.POST_ID_ERROR_InvalidClientActionUrl, 15
        },
        {
            ActivationError.POST_ID_ERROR_ErrInClientUrl, 16
        },
        {
            ActivationError.POST_ID_ERROR_ErrOnClientParams, 17
        },
        {
            ActivationError.POST_ID_ERROR_ErrNoUpgradeActivation, 18
        },
        {
            ActivationError.POST_ID_ERROR_Activation_CodeRejected, 19
        },
        {
            ActivationError.POST_ID_ERROR_NotActivatedBase, 20
        },
        {
            ActivationError.POST_ID_ERROR_MigrationAttemptWithoutBase, 21
        },
        {
            ActivationError.POST_ID_ERROR_NonMigratedLicense, 22
        },
        {
            ActivationError.POST_ID_ERROR_UpgradeAttemptForAnotherProd, 23
        },
        {
            ActivationError.POST_ID_ERROR_Reserved24, 24
        },
        {
            ActivationError.POST_ID_ERROR_WebFilteringProdCode, 25
        },
        {
            ActivationError.POST_ID_ERROR_Reserved26, 26
        },
        {
            ActivationError.POST_ID_ERROR_Activation_CodeRejectedNotForRegion, 27
        },
        {
            ActivationError.POST_ID_ERROR_Activation_CodeTypeMismatch, 27
        },
        {
            ActivationError.POST_ID_ERROR_BetaOutdated, 28
        },
        {
            ActivationError.POST_ID_ERROR_TrialAlreadyGenerated, 29
        },
        {
            ActivationError.POST_ID_ERROR_TrialNotAllowed, 30
        },
        {
            ActivationError.POST_ID_ERROR_UpgradeOnAnotherS, 31
        },
        {
            ActivationError.ADK_E_OperationFailed, 1
        },
        {
            ActivationError.ADK_E_ActivationFailed, 2
        },
        {
            ActivationError.ADK_E_LicenseRevoked, 3
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberRevoked, 4
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberForProductLinee, 5
        },
        {
            ActivationError.ADK_E_WrongActivationDate, 6
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberWasUsedFromSuspiciousLocation, 7
        },
        {
            ActivationError.ADK_E_ForbiddenForUpgradeFromOtherProduct, 9
        },
        {
            ActivationError.ADK_E_UnknownSid, 10
        },
        {
            ActivationError.ADK_E_InvalidSidFormat, 11
        },
        {
            ActivationError.ADK_E_LicenseSerialNumberHasActiveUpgrade, 12
        },
        {
            ActivationError.ADK_E_CannotConnectToHost, 35
        },
        {
            ActivationError.ADK_E_FailedToReceiveData, 31
        },
        {
            ActivationError.ADK_E_FailedToSendData, 21
        },
        {
            ActivationError.ADK_E_PinnedCertFailed, 22
        },
        {
            ActivationError.ADK_E_HostNotFound, 23
        },
        {
            ActivationError.ADK_E_SslOrTlsFailed, 20
        },
        {
            ActivationError.ADK_E_OperationTimedOut, 30
        },
        {
            ActivationError.ADK_E_OtherConnectionFailure, 26
        },
        {
            ActivationError.ADK_E_ClientResponseIsNotUtf8, 19
        }
    };

    /// <summary>
    /// Decides which errors take the categorized branch of CreateParameters; every entry has a
    /// non-Default category. Entries may be missing from LegacyErrorMap: POST_ID_ERROR_BadRequest
    /// and the other POST_ID_ERROR entries after UpgradeOnAnotherS still get a category, with their
    /// specific code taken from the enum value. Keys must be unique here too, because the
    /// initializer calls Add.
    /// </summary>
    private static readonly Dictionary<ActivationError, ErrorCategory> ErrorCategoryMap = new()
    {
        // HTTP
        { ActivationError.ADK_E_InvalidRealHostUri, ErrorCategory.Http },
        { ActivationError.ADK_E_InvalidRequest, ErrorCategory.Http },
        { ActivationError.ADK_E_AccessForbidden, ErrorCategory.Http },
        { ActivationError.ADK_E_ResourceNotFound, ErrorCategory.Http },
        { ActivationError.ADK_E_OperationNotAllowed, ErrorCategory.Http },
        { ActivationError.ADK_E_SizeIsGreaterThanAcceptable, ErrorCategory.Http },
        { ActivationError.ADK_E_AcceptTypeNotSupported, ErrorCategory.Http },
        { ActivationError.ADK_E_ProxyAuthenticationRequired, ErrorCategory.Http },
        { ActivationError.ADK_E_RequestTimeOut, ErrorCategory.Http },
        { ActivationError.ADK_E_DeProductId1400, ErrorCategory.Http },
        { ActivationError.ADK_E_DeProductId1401, ErrorCategory.Http },
        { ActivationError.ADK_E_DeProductId1402, ErrorCategory.Http },
        { ActivationError.ADK_E_DeProductId1403, ErrorCategory.Http },
        { ActivationError.ADK_E_RequestBodyIsNull, ErrorCategory.Http },
        { ActivationError.ADK_E_ContentTypeIsNotSpecified, ErrorCategory.Http },
        { ActivationError.ADK_E_ContentTypeNotSupported, ErrorCategory.Http },
        { ActivationError.ADK_E_IdenticalRequestsProhibited, ErrorCategory.Http },

        // SERVER
        { ActivationError.POST_ID_ERROR_UnknownError, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_InvalidCode, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_FakeCode, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_CodeFromVolumeLicensing, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_NoImageDownloaded, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_NotActivated, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_ResellerNotMatched, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_UnknownGeoIP, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_IDGeoReject, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Reseller_SnReject, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_InvalidProductId, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_ProductNotMatched, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Reserved, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_OldProd, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_InvalidClientActionUrl, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_ErrInClientUrl, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_ErrOnClientParams, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_ErrNoUpgradeActivation, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Activation_CodeRejected, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_NotActivatedBase, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_MigrationAttemptWithoutBase, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_NonMigratedLicense, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_UpgradeAttemptForAnotherProd, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Reserved24, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Reserved26, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Activation_CodeTypeMismatch, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_WebFilteringProdCode, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_BetaOutdated, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_TrialAlreadyGenerated, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_TrialNotAllowed, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_UpgradeOnAnotherS, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_Activation_CodeRejectedNotForRegion, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_MethodNotFound, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_BadRequest, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_MsiInstallerPackMissingPlaceholdersForSerialNumber, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_UnknownProdVersion, ErrorCategory.Server },
        { ActivationError.POST_ID_ERROR_MsiInstallerPackIsInvalid, ErrorCategory.Server },

        // LOGICAL
        { ActivationError.ADK_E_OperationFailed, ErrorCategory.Logical },
        { ActivationError.ADK_E_ActivationFailed, ErrorCategory.Logical },
        { ActivationError.ADK_E_LicenseRevoked, ErrorCategory.Logical },
        { ActivationError.ADK_E_LicenseSerialNumberRevoked, ErrorCategory.Logical },
        { ActivationError.ADK_E_LicenseSerialNumberForProductLinee, ErrorCategory.Logical },
        { ActivationError.ADK_E_WrongActivationDate, ErrorCategory.Logical },
        { ActivationError.ADK_E_LicenseSerialNumberWasUsedFromSuspiciousLocation, ErrorCategory.Logical },
        { ActivationError.ADK_E_ForbiddenForUpgradeFromOtherProduct, ErrorCategory.Logical },
        { ActivationError.ADK_E_UnknownSid, ErrorCategory.Logical },
        { ActivationError.ADK_E_InvalidSidFormat, ErrorCategory.Logical },
        { ActivationError.ADK_E_LicenseSerialNumberHasActiveUpgrade, ErrorCategory.Logical },

        // INTERNET
        {
            ActivationError.ADK_E_CannotConnectToHost, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_FailedToReceiveData, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_FailedToSendData, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_PinnedCertFailed, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_HostNotFound, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_SslOrTlsFailed, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_OperationTimedOut, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_OtherConnectionFailure, ErrorCategory.Internet
        },
        {
            ActivationError.ADK_E_ClientResponseIsNotUtf8, ErrorCategory.Internet
        }
    };

    /// <summary>
    /// Sent as ErrorCode for every categorized error in place of the error's own code, which then
    /// travels in OnlineActivationServerSpecificError.
    /// </summary>
    private const uint DefaultLegacyErrorCode = 2303168600;
}
