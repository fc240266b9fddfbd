/*
 * Describes one shell item: its absolute pidl, the attributes and display data from the shell, and
 * its path. Only the constructor that takes a shell folder marks the entry as a folder. That
 * folder stays publicly settable so the provider can rebind it later.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
	public sealed class FileSystemEntryInfo
	{
		public FileSystemEntryInfo(ComPtr pidl, ShFileInfo fileInfo, string fullPath)
		{
			Pidl = pidl;
			FileInfo = fileInfo;
			FullPath = fullPath;
		}

		public FileSystemEntryInfo(ComPtr pidl, ShFileInfo fileInfo, string fullPath, ComObject<IShellFolder> shellFolder) : this(pidl, fileInfo, fullPath)
		{
			Guard.ArgumentIsNotNull(shellFolder);

			ShellFolder = shellFolder;
			// Entries built with the three-argument constructor keep `IsFolder` false and
			// `ShellFolder` null.
			IsFolder = true;
		}

		public ShFileInfo FileInfo { get; private set; }
		public ComPtr Pidl { get; private set; }
		public string? FullPath { get; private set; }
		public bool IsFolder { get; private set; }
		public ComObject<IShellFolder>? ShellFolder { get; set; }
	}
}
