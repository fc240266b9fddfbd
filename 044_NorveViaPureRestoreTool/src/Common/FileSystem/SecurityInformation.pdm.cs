/*
 * Bit flags naming parts of a security descriptor; values combine with bitwise OR.
 */
using System;

namespace NorveVia.Pure.RestoreTool.Common.FileSystem
{
  //https://learn.microsoft.com/en-us/windows/win32/api/winnt/nf-winnt-setservicesecurity?redirectedfrom=MSDN#parameters
  [Flags]
  public enum SecurityInformation : uint
  {
    Owner = 1,
    Group = 2,
    Dacl = 4,
    Sacl = 8,
    Label = 16,
    Attribute = 32,
    Scope = 64,
    ProcessTrustLabel = 128,
    Backup = 65536,
    /// <summary>
    /// 2147483648 is 2^31, the top bit, so the enum needs a uint base; the four protection flags
    /// fill the highest four bits.
    /// </summary>
    ProtectedDacl = 2147483648,
    ProtectedSacl = 1073741824,
    UnprotectedDacl = 536870912,
    UnprotectedSacl = 268435456,
  }
}
