/*
 * Outcomes of checking a task name: success, a missing name, a name already in use, or invalid
 * symbols.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks
{
    public enum TaskNameValidationResult
    {
        Success,
        TaskShouldBeNamed,
        TaskAllreadyExist,
        NameHasInvalidSymbols
    }
}
