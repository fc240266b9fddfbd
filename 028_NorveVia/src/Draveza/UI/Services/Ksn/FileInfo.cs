namespace NorveVia.Kis.UI.Services.Ksn
{
    using System;

    /// <summary>
    /// Common file parameters.
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// Gets or sets file create date and time.
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// Gets or sets file modification date and time.
        /// </summary>
        public DateTime ModificationTime { get; set; }

        /// <summary>
        /// Gets or sets file version.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets file company.
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets file product name.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets file display type.
        /// </summary>
        public string DisplayTypeName { get; set; }

        /// <summary>
        /// Gets or sets file size.
        /// </summary>
        public ulong Size { get; set; }

        /// <summary>
        /// Gets or sets file full path.
        /// </summary>
        public string Path { get; set; }
    }
}
