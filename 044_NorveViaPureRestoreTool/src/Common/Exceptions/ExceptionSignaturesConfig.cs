using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Microsoft.Win32;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Common.PerfCounters;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Pure.RestoreTool.Common.Exceptions
{
  /// <summary>
  /// Adds this tool's known harmless exception sources to the base lists, so matching exceptions
  /// are not treated as crashes. Each entry is a type and member name.
  /// </summary>
  public sealed class ExceptionSignaturesConfig : LanrotorExceptionSignaturesConfig
  {
    /// <summary>
    /// Every list extends the base list instead of replacing it, so defaults set by the base
    /// constructor are kept.
    /// </summary>
    public ExceptionSignaturesConfig()
      : base(true, true)
    {
      var platformSpecific = new List<string>();
      // The PrepareMethod entry is added only in release mode and is merged into the same
      // argument-exception list.
      if (NativeConstants.IsReleaseMode)
      {
        // Built from typeof so the name stays correct if the type's namespace changes, giving
        // "System.Runtime.CompilerServices.RuntimeHelpers.PrepareMethod".
        platformSpecific.Add($"{typeof(RuntimeHelpers).FullName}.PrepareMethod");
      }

      // CombineStringsDistinct keeps each signature once, so an entry already in the base list or
      // repeated here adds nothing.
      ExcludedArgumentExceptionSignatures = ExcludedArgumentExceptionSignatures
        .CombineStringsDistinct(platformSpecific)
        .CombineStringsDistinct(new[]
        {
          "System.Drawing.SystemFonts.get_DefaultFont",
          $"{typeof(SecurityIdentifier).FullName}..ctor",
          "System.DomainNameHelper.IdnEquivalent",
          "System.DomainNameHelper.UnicodeEquivalent",
          "System.Windows.Forms.ConfigurationOptions..cctor",
          "System.Diagnostics.StackFrameHelper.InitializeSourceInfo", //if xserver returns crash dump with information about absent pdb file
          $"{typeof(PerfCounterFactory).FullName}.TryCreateFromEnglish", // Performance Counters now are not available because the system registry is damaged. To fix that problem please contact Microsoft Support
          "System.Windows.Forms.FileDialog.set_Filter",
          $"{typeof(DateTime).FullName}.{nameof(DateTime.ToLocalTime)}",
          "System.DirectoryServices.AccountManagement.SAMStoreCtx.FindNativeByNT4IdentRef", // we catch an exception and return false
          $"{typeof(File).FullName}.Exists", // catch ArgumentException - because GetFileAttributes returns INVALID_FILE_ATTRIBUTES
          "LinqToDB.Common.Tools.TryLoadAssembly", // don't crush on first exception because assembly can be in other dir
          "Grpc.Core.Internal.UnaryServerCallHandler`2.HandleCall",
          "PathBrowseDialogViewModelBase`1.CanReadFile" // consts specific to arg
        });

      // Names with a backtick and arity, such as `2, follow the runtime form of generic type names
      // and must be written that way to match.
      ExcludedInvalidOperationExceptionSignatures = ExcludedInvalidOperationExceptionSignatures
        .CombineStringsDistinct(new[]
        {
          $"{typeof(HttpWebRequest).FullName}.GetResponse", // the impossible - if this exception was thrown then catch it , handle it and retry
          $"{typeof(PerfCounterFactory).FullName}.TryCreateFromEnglish", // Performance Counters now are not available because the system registry is damaged. To fix that problem please contact Microsoft Support
          "System.Diagnostics.PerformanceCounter.NextSample", // can't fix it for now
          "MS.Win32.Penimc.UnsafeNativeMethods.CheckedLockWispObjectFromGit",
          "NorveVia.Kis.UI.Services.InstallAndDownload.ProductIntegrationService.SetFocusOnInstaller", // we react on TimeoutException handling
          $"{typeof(Registry).FullName}.{nameof(Registry.SetValue)}", // AccessViolation, ArgumentOutOfRange, CantCreateKey, PrivHeld, Security
          "Grpc.Core.Internal.AsyncCallServer`2.SendStatusFromServerAsync", // comes from grpc.core while sending error from service side
          "ServerCallHandler`2.HandleCall", // grpc serverside call handling
          "Grpc.Core.Server.HandleCallAsync" // grpc serverside async handling
        });

      // TryCreateFromEnglish is listed under several exception kinds here, because each list
      // applies only to its own exception type.
      ExcludedAccessViolationExceptionSignatures = ExcludedAccessViolationExceptionSignatures
        .CombineStringsDistinct(new[]
        {
          "MS.Internal.Text.TextInterface.TextAnalyzer.Itemize", // known MS bug
          "System.Windows.Shell.JumpList.ApplyList", // known MS bug
          "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.RemoveToast", // Win8
          $"{typeof(PerfCounterFactory).FullName}.TryCreateFromEnglish", // Performance Counters now are not available because the system registry is damaged. To fix that problem please contact Microsoft Support
          "System.DirectoryServices.AccountManagement.AuthZSet..ctor",
          "NorveVia.UI.Core.Services.Sha2HashProvider", // app crashes with this exception without explicit handling, don't know why
          $"NorveVia.Pure.RestoreTool.Navigation.UserIdRetriever.GetIsCurrentUserAdmin" // see comment there
        });

      // Some entries name only a type or namespace, not a member, so they may cover more frames
      // than a single method.
      ExcludedNullReferenceExceptionSignatures = ExcludedNullReferenceExceptionSignatures
        .CombineStringsDistinct(new[]
        {
          "System.Windows.Input.StylusLogic", // known MS bug
          "System.Net.Connection.SyncRead", // known MS bug
          $"{typeof(PerfCounterFactory).FullName}.TryCreateFromEnglish", // Performance Counters now are not available because the system registry is damaged. To fix that problem please contact Microsoft Support
          "System.Windows.Documents.TextServicesHost.OnUnregisterTextStore", // this is a known WPF bug
          "Autotest.Utilities.Remoting.Rpc.Service.ViewAdapterService.CaptureDialogScreenShotAndSaveAsFile", // Autotest.Utilities - Remoting
          "NorveVia.Platform.UI.Bootstrapping.MainViewsWarmupStepBase.JitAndRegister", // VisualTreeHelper
          "NorveVia.UI.Core.Performance.PreloadingWindow.PreloadAsync" // IsKeyboardFocusWithin
        });

      ExcludedConfigurationErrorsExceptionSignatures = ExcludedConfigurationErrorsExceptionSignatures.CombineStringsDistinct(new[]
        {
          "System.Configuration.ClientConfigurationSystem.EnsureInit", // MS bugs
          "System.Windows.Documents.TextEditorCopyPaste.OnQueryStatusPaste"
        });

      ExcludedIoExceptionSignatures = ExcludedIoExceptionSignatures.CombineStringsDistinct(new[]
        {
          "Grpc.Core.Server.CheckPortsBoundSuccessfully",
          "System.Net.Sockets.SocketAsyncEventArgs.HandleCompletionPortCallbackError", // TCP/IP port exhausting
          "PathBrowseDialogViewModelBase`1.CanReadFile" // consts specific to arg
        });

      // These entries apply only in debug mode, as the list name says.
      ExcludedNotImplementedExceptionSignaturesDebugMode = ExcludedNotImplementedExceptionSignaturesDebugMode.CombineStringsDistinct(new[]
        {
          $"{typeof(IVirtualDesktopManager).FullName}.{nameof(IVirtualDesktopManager.IsWindowOnCurrentVirtualDesktop)}",
          $"{typeof(IVirtualDesktopManager).FullName}.{nameof(IVirtualDesktopManager.GetWindowDesktopId)}",
          $"{typeof(IVirtualDesktopManager).FullName}.{nameof(IVirtualDesktopManager.MoveWindowToDesktop)}",
          "MS.Win32.UnsafeNativeMethods.ITfThreadMgr.CreateDocumentMgr"
        });

      // These signatures are excluded from termination during startup, when a failure would
      // otherwise end the process.
      ExcludedStartupTerminationExceptionSignatures = ExcludedStartupTerminationExceptionSignatures.CombineStringsDistinct(new[]
        {
          "MS.Internal.Text.TextProperties.InitCommon", // on Win2k3Srv and WinXP machines core WPF engine tries to execute chain of actions causing TypeLoadException when MS.Internal.Text namespace is not available
          "MS.Internal.FontCache.DWriteFactory.get_SystemFontCollection", // DirectWrite is a shared GDI object and has a 9762 limit when per session limit is off
          "MS.Internal.TextFormatting.TextFormatterImp.FormatLine" // some glyphs get lost from cache for complex scripts (Arabic) at some moment and can't be reproduced
        });

      // CanReadFile is also listed for argument and IO exceptions, so each of the file-read
      // failures it can raise is ignored.
      ExcludedUnauthorizedAccessExceptionSignatures = ExcludedUnauthorizedAccessExceptionSignatures.CombineStringsDistinct(new[]
        {
          "PathBrowseDialogViewModelBase`1.CanReadFile" // consts specific to arg
        });
    }
  }
}
