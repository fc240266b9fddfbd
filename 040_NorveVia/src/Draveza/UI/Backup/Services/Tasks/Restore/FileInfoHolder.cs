using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore
{
    #region Usings

    #endregion

	/// <summary>
	/// Encapsulate file info
	/// </summary>
	public sealed class FileInfoHolder
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public FileInfoHolder(FileInfo nativeStruct)
		{
			// A null struct is rejected here, so Value is never null after construction.
			Value = nativeStruct.EnsureArgumentIsNotNull(null, nameof(nativeStruct));
		}

        /// <summary>
        /// Get file info
        /// </summary>
        public FileInfo Value { get; }
    }
}
