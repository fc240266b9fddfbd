/*
 * Defines device operations as bits that can be combined, with Invalid (0) meaning no bit is set.
 */
using System;


namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
  [Flags]
  public enum Operation
  {
    Invalid = 0,
    Connect = 1,
    Read = 2,
    Write = 4,
    Disconnect = 8,
    Delete = 16,
    OpenedForReadAndWrite = 32,
    /// <summary>
    /// All is 15, or 1+2+4+8, so it leaves out Delete (16) and OpenedForReadAndWrite (32).
    /// </summary>
    All = 15,
  }
}
