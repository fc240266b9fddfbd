/*
 * Shows a modal WinForms open-file dialog set up from the given args. It reports the outcome
 * through callbacks: the selected path on OK, otherwise the cancel callback.
 */
using System;
using System.Windows.Forms;

namespace NorveVia.Ksde.UI.Services.IO;

public class OpenFileService : ISelectFileService
{
    public void ShowDialog(SelectFileDialogArgs selectFileDialogArgs, Action<string> onSelect, Action onCancel)
    {
        // The using declaration disposes the dialog when the method returns, after either callback
        // has run.
        using var openFileDialog = new OpenFileDialog
                                   {
                                       Title = selectFileDialogArgs.Title,
                                       Filter = selectFileDialogArgs.Filter,
                                       CheckFileExists = selectFileDialogArgs.CheckFileExists,
                                       Multiselect = selectFileDialogArgs.Multiselect
                                   };

        // Any result other than OK, such as closing the dialog, goes to onCancel.
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            onSelect(openFileDialog.FileName);
        }
        else
        {
            onCancel();
        }
    }
}
