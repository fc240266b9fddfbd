/*
 * Shows a file dialog that calls onSelect with the selected string, or calls onCancel.
 */
using System;

namespace NorveVia.Ksde.UI.Services.IO
{
	public interface ISelectFileService
	{
		void ShowDialog(SelectFileDialogArgs selectFileDialogArgs, Action<string> onSelect, Action onCancel);
	}
}
