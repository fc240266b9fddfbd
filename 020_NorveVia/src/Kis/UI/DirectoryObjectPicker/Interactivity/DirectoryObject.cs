/*
 * Confirmation request holding the picked directory objects, which start as an empty array rather
 * than null.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity
{
    public class DirectoryObject : ConfirmationObject
    {
        public IDirectoryObject[] SelectedObjects { get; set; } = new IDirectoryObject[0];
    }
}
