/*
 * The two states a main view model can be in.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public enum MainViewModelState
    {
        Default,
        InProgress
    }
}
