using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// Request for a file or folder choice; the callbacks run only when the user confirms a choice.
    /// </summary>
    public class FileSystemPathRequest<T> : ConfirmationRequest<T>
        where T : FileSystemPathObject, new()
    {
        public void Raise(T pathObject, Action<T> onConfirmed)
        {
            Raise(pathObject, () => onConfirmed?.Invoke(pathObject), null);
        }

        public void Raise(Action<T> onConfirmed) => Raise(new T(), onConfirmed);

        public void Raise(Action<string> onPathChosen) => Raise(new T(), pathObject => onPathChosen?.Invoke(pathObject.Path));
    }

    /// <summary>
    /// Request for a plain file or folder path.
    /// </summary>
    public class FileSystemPathRequest : FileSystemPathRequest<FileSystemPathObject>
    {
    }
}
