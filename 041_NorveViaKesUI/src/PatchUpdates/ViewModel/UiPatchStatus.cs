/*
 * The two states a patch can show in the UI: applicable or revoked.
 */
namespace NorveVia.Kes.UI.PatchUpdates.ViewModel
{
    public enum UiPatchStatus
    {
        Applicable,
        Revoked
    }
}
