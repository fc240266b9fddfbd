namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore
{
	/// <summary>
	/// The file tree node
	/// </summary>
	public sealed class FileTreeNodeHolder
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public FileTreeNodeHolder(long fileId, long parentId, long size, string extension, bool isDirectory, bool isDeleted)
		{
			// The node is plain data: only ParentId and IsDeleted can change after construction,
			// and only from inside this assembly.
			FileId = fileId;
			ParentId = parentId;
			Size = size;
			Extension = extension;
			IsDirectory = isDirectory;
			IsDeleted = isDeleted;
		}
        #region Properties

        /// <summary>
        /// FileID
        /// </summary>
        public long FileId { get; }

        /// <summary>
        /// ParentID
        /// </summary>
        public long ParentId { get; internal set; }

        /// <summary>
        /// File size
        /// </summary>
        public long Size { get; }

        /// <summary>
        /// Extension
        /// </summary>
        public string Extension { get; }

        /// <summary>
        /// If this node is a directory
        /// </summary>
        public bool IsDirectory { get; }

        /// <summary>
        /// If this node has been deleted
        /// </summary>
        public bool IsDeleted { get; internal set; }

        #endregion
    }
}
