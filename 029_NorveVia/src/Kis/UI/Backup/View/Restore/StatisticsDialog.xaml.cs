using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.Restore;

/// <summary>
/// StatisticsDialog
/// 
/// диалог для отображения статистики.
/// </summary>
public sealed partial class StatisticsDialog : Window
{
	/// <summary>
	/// Конструктор.
	/// </summary>
	public StatisticsDialog()
	{
		// Loads the markup; using named elements before this throws NullReferenceException.
		InitializeComponent();
	}
}
