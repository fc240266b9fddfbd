/*
 * Settings whose values OpenFileService copies onto an open-file dialog.
 */
namespace NorveVia.Ksde.UI.Services.IO;

public class SelectFileDialogArgs
{
    public string Title { get; set; }
    public string Filter { get; set; }
    public bool CheckFileExists { get; set; }
    public bool Multiselect { get; set; }
}
