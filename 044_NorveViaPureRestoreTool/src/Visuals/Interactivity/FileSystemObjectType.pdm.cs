/*
 * Flags for folder and file; FileOrFolder combines both, 1 | 2 = 3.
 */
using System;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
  [Flags]
  public enum FileSystemObjectType
  {
    Undefined = 0,
    Folder = 1,
    File = 2,
    FileOrFolder = Folder | File
  }
}
