using System.Windows.Input;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     Do nothing service
	/// </summary>
	public sealed class ExecutedCommandsHistoryStub: IExecutedCommandsHistory
	{
		/// <summary>
		///     Returns true if current methods do anything
		/// </summary>
		public bool IsHistorySavingEnabled => false;

		/// <inheritdoc />
		public void AddCommand(ICommand command, object parameter)
		{
		}

		/// <inheritdoc />
		public void AddHtmlElement(SerializedHtmlElementInfo element)
		{
		}
	}
}
