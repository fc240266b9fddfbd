using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View;

/// <summary>
/// Представление списка задач бекапа
/// </summary>
public sealed partial class TaskList : UserControl
{
	public TaskList()
	{
		// Without this call the control shows nothing, since the markup defines everything.
		InitializeComponent();
	}
}
