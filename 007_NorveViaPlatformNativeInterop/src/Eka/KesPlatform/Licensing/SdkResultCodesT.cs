// The licensing SDK's error codes that the Kes activation pages sort into recoverable and fatal
// (KesLicensingHelper). No value of them is given anywhere in the code, so each takes the next free
// code of one failure range of its own (high bit set, like the other failures in ResultCode); the
// callers only cast them to ResultCode and compare them.
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    public enum SdkResultCodesT
    {
        ERR_KSVLA_MASS_PACKAGE_EXPIRED = unchecked((int)0xA64C0001),
        ERR_KLIC_SVC_LICENSE_ADD_CONDITIONALS = unchecked((int)0xA64C0002),
        ERR_KLIC_SVC_KEYFILE_WRONG_FORMAT = unchecked((int)0xA64C0003),
        ERR_KLIC_SVC_KEYFILE_CANCELED = unchecked((int)0xA64C0004),
        ERR_KLIC_SVC_APID_SPECIFIED = unchecked((int)0xA64C0005),
        ERR_KLIC_SVC_PRIMARY_LICENSE_ADD_FORBIDDEN = unchecked((int)0xA64C0006),
        ERR_KLIC_SVC_KEYFILES_PATH_EMPTY = unchecked((int)0xA64C0007),
        ERR_KLIC_SVC_WRONG_CONFIG_FOR_RESERVE_KEY = unchecked((int)0xA64C0008),
        ERR_KLIC_SVC_KEY_ALREADY_ADDED_OR_RESERVED = unchecked((int)0xA64C0009),
        ERR_KLIC_SVC_KEY_WRONG_PERSONALIZATION = unchecked((int)0xA64C000A),
        ERR_KLIC_SVC_WRONG_PROFILE_MARKER_CONFIG = unchecked((int)0xA64C000B),
        ERR_KLIC_SVC_CANNOT_OPEN_KEYFILE = unchecked((int)0xA64C000C),
        ERR_KLIC_SVC_KEY_CANT_BE_REMOVED = unchecked((int)0xA64C000D),
        ERR_KLIC_SVC_NUMBER_FORMAT_INCORRECT = unchecked((int)0xA64C000E),
        ERR_KLIC_SVC_VALIDATION_FAILED_ILLEGAL_KEY = unchecked((int)0xA64C000F),
        ERR_KLIC_SVC_KEY_MALFORMED = unchecked((int)0xA64C0010),
        ERR_KLIC_SVC_PRIMARYKEY_CANT_BE_REMOVED_DUE_UPDATERS = unchecked((int)0xA64C0011),
        ERR_KLIC_SVC_PERSONALIZATION_FILE_WRONG_FORMAT = unchecked((int)0xA64C0012),
        ERR_KLIC_SVC_PERSONALIZATION_FILE_DOES_NOT_MATCH_KEY = unchecked((int)0xA64C0013),
        ERR_LICSSS_LICENSING_ALREADY_INITIALIZED = unchecked((int)0xA64C0014),
        ERR_LICSSS_CONFIG_PARSE_FAILED = unchecked((int)0xA64C0015),
        ERR_NO_TRUSTED_CRT_FILES = unchecked((int)0xA64C0016),
        ERR_TOO_MANY_CERTIFICATES = unchecked((int)0xA64C0017),
        ERR_CERTIFICATES_NOT_FOUND = unchecked((int)0xA64C0018),
        ERR_TITLES_CACHE_NOT_FOUND = unchecked((int)0xA64C0019),
        ERR_CURL_LOAD_LIB_FAILED = unchecked((int)0xA64C001A),
        ERR_CURL_SSL_SESSION_INIT_FAILED = unchecked((int)0xA64C001B)
    }
}
