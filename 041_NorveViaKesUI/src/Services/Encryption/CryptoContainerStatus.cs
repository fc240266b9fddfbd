/*
 * Progress state of a crypto container, including failure and refusal by the user.
 */
namespace NorveVia.Kes.UI.Services.Encryption
{
    public enum CryptoContainerStatus 
    { 
        None, 
        InProgress, 
        Failure, 
        Done, 
        RefusedByUser 
    }
}
