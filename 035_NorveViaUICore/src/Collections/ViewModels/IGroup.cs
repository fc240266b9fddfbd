namespace NorveVia.UI.Core.Collections.ViewModels;

/// <summary>
/// Marks a report row that heads a group of rows (a scan session, an update task); filters by
/// severity let such rows through whatever their own severity.
/// </summary>
public interface IGroup
{
}
