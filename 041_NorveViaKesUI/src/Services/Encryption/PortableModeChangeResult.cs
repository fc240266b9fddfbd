/*
 * Outcome of changing portable mode: success, wrong old password, or unknown error.
 */
namespace NorveVia.Kes.UI.Services.Encryption
{
    public enum PortableModeChangeResult { Success, WrongOldPassword, UnknownError }
}
