/*
 * Lists drives as IDriveInfo objects; it is registered as a singleton at startup.
 */
using System.Collections.Generic;

namespace NorveVia.Pure.RestoreTool.Common.Drives
{
  public interface IDrivesInfoProvider
  {
    List<IDriveInfo> GetDrives();
  }
}
