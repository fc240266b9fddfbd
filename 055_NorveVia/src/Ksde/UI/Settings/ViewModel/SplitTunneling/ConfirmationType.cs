/*
 * Confirmation kinds; UnsavedChanges, declared first, is the zero default value.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
    public enum ConfirmationType
    {
        UnsavedChanges,
        
        Attention,

        InvalidChanges
    }
}
