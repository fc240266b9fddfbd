/*
 * Plain data types that describe an operating system's name parts and numeric version as public
 * fields; OsVersionInfoProvider declares no members.
 */
using eka;
using eka.types;


using System;

namespace NorveVia.Platform.NativeInterop.Eka
{
  public class OSName
  {
    public System.String Vendor;
    public System.String Name;
    public System.String Version;
    public System.String Edition;
    public System.String Platform;
    public System.String ServicePack;
  }

  public class OSVersion
  {
    /// <summary>
    /// All four parts stay 0 until set.
    /// </summary>
    public System.UInt32 Major;
    public System.UInt32 Minor;
    public System.UInt32 Build;
    public System.UInt32 ServicePack;
  }

  public  class OsVersionInfoProvider
  {
  }
}
