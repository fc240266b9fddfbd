/*
 * Extends the inherited exception signature configuration. The constructor takes each exclusion
 * list the base class exposes and reassigns it to that list combined, through
 * CombineStringsDistinct, with further method or type names. Some lists are per exception type,
 * others are for Windows 7, debug mode or startup termination. The base value is always the first
 * input, so entries set by the base constructor are kept and only added to. One argument exception
 * entry is added only when NativeConstants.IsReleaseMode is true, and DevelopmentStateException is
 * appended to the exception types not ignored on first-chance exception handling.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.UI.Common.Exceptions;

/// <summary>
/// Has only a constructor, so its whole effect is the property values it leaves on the base class
/// once construction ends.
/// </summary>
public sealed class ExceptionSignaturesConfig : LanrotorExceptionSignaturesConfig
{
    /// <summary>
    /// Used only in the configuration errors exclusion list below; the two autotest remoting
    /// signatures are kept as constants rather than written inline like the others.
    /// </summary>
    private const string KisExcludedSignature1 = "Autotest.Utilities.Remoting.RemotingConfiguration.GetSection";

    /// <summary>
    /// Used only in the null reference exclusion list below.
    /// </summary>
    private const string KisExcludedSignature2 = "Autotest.Utilities.Remoting.Rpc.Service.ViewAdapterService.CaptureDialogScreenShotAndSaveAsFile";

    /// <summary>
    /// The two true arguments go unnamed to the base constructor, which sets their meaning. The
    /// base constructor runs before this body, so every list read below already holds the base
    /// entries.
    /// </summary>
    public ExceptionSignaturesConfig()
        : base(true, true)
    {
        // Starts empty so that in non-release builds the first CombineStringsDistinct call in the
        // chain adds nothing.
        var argumentExceptionReleaseExcludes = new List<string>();

        // Only in release mode is the PrepareMethod signature added to the argument exception
        // exclusions; in other builds it is not added here.
        if (NativeConstants.IsReleaseMode)
        {
            argumentExceptionReleaseExcludes.Add("System.Runtime.CompilerServices.RuntimeHelpers.PrepareMethod");
        }

        // Two chained calls: first the base list plus the release-only list, then the fixed names.
        // A name needed for several exception types must be repeated in each list, as
        // PerfCounterFactory.TryCreateFromEnglish is for argument, invalid operation, access
        // violation and null reference exceptions.
        ExcludedArgumentExceptionSignatures = ExcludedArgumentExceptionSignatures
            .CombineStringsDistinct(argumentExceptionReleaseExcludes)
            .CombineStringsDistinct(
            new[]
            {
                "System.Drawing.SystemFonts.get_DefaultFont",

                "System.Security.Principal.SecurityIdentifier..ctor",

                /// <remarks>clearly 3rd-party issue</remarks>
                "System.DomainNameHelper.IdnEquivalent",

                /// <remarks>clearly 3rd-party issue</remarks>
                "System.DomainNameHelper.UnicodeEquivalent",

                "System.Windows.Forms.ConfigurationOptions..cctor",

                "System.Diagnostics.StackFrameHelper.InitializeSourceInfo",

                "NorveVia.UI.Common.PerfCounters.PerfCounterFactory.TryCreateFromEnglish",

                "System.Windows.Forms.FileDialog.set_Filter",

                "System.DateTime.ToLocalTime",
                "System.DateTime.ToUniversalTime",

                "System.TimeZoneInfo.GetIsDaylightSavings",

                "System.DirectoryServices.AccountManagement.SAMStoreCtx.FindNativeByNT4IdentRef",

                "System.IO.File.Exists",

                "LinqToDB.Common.Tools.TryLoadAssembly",
                "Grpc.Core.Internal.UnaryServerCallHandler`2.HandleCall",

                "PathBrowseDialogViewModelBase`1.CanReadFile",
            });

        // Windows 7 lists are kept apart from the general list of the same exception type. The
        // same name can sit in two Windows 7 lists, as XamlWriter.WriteNode does here and in the
        // index out of range list below.
        ExcludedArgumentExceptionSignaturesOnWin7 = ExcludedArgumentExceptionSignaturesOnWin7.CombineStringsDistinct(
            new[]
            {
                "System.Xaml.XamlWriter.WriteNode",

                "System.Windows.UIElement.RoundLayoutRect",

                "System.Windows.Size..ctor",

                "Microsoft.Win32.Registry.GetBaseKeyFromKeyName",

                "System.IO.Packaging.PackagePart.GetStream",

                "System.IO.Packaging.PackUriHelper.ValidatePartUri",
            });

        // Entries take different forms. Most name a full method, but
        // ServerCallHandler`2.HandleCall has no namespace and LocalizedReportEventProvider names
        // no method; `2 is the .NET marker for a generic type with two type parameters.
        ExcludedInvalidOperationExceptionSignatures = ExcludedInvalidOperationExceptionSignatures
            .CombineStringsDistinct(new[]
            {
                "System.Net.HttpWebRequest.GetResponse",

                "NorveVia.UI.Common.PerfCounters.PerfCounterFactory.TryCreateFromEnglish",

                "System.Diagnostics.PerformanceCounter.NextSample",

                "MS.Win32.Penimc.UnsafeNativeMethods.CheckedLockWispObjectFromGit",

                "NorveVia.Kis.UI.Services.InstallAndDownload.ProductIntegrationService.SetFocusOnInstaller",

                "Microsoft.Win32.Registry.SetValue",

                "Grpc.Core.Internal.AsyncCallServer`2.SendStatusFromServerAsync",

                "ServerCallHandler`2.HandleCall",

                "Grpc.Core.Server.HandleCallAsync",

                "NorveVia.UI.Platform.Reports.Model.Common.LocalizedReportEventProvider",

                "SQLitePCL.SQLite3Provider_e_sqlite3.NativeMethods.sqlite3_prepare_v2",
            });

        // These two names are added only to the Windows 7 invalid operation list, not to the
        // general one above.
        ExcludedInvalidOperationExceptionSignaturesOnWin7 = ExcludedInvalidOperationExceptionSignaturesOnWin7
            .CombineStringsDistinct(new[]
            {
                "NorveVia.UI.Framework.UiKit.UIKitPropertyStorage.Get",

                "NorveVia.Kis.UI.Services.Taskbar.JumpListService.AddTask",
            });

        // Mixes full method names with a bare type name, Sha2HashProvider.
        ExcludedAccessViolationExceptionSignatures = ExcludedAccessViolationExceptionSignatures
            .CombineStringsDistinct(new[]
            {
                "MS.Internal.Text.TextInterface.TextAnalyzer.Itemize",

                "System.Windows.Shell.JumpList.ApplyList",

                "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.RemoveToast",

                "NorveVia.UI.Platform.Toasts.WinAppNotificationQueueManager.SendToast",

                "NorveVia.UI.Common.PerfCounters.PerfCounterFactory.TryCreateFromEnglish",

                "System.DirectoryServices.AccountManagement.AuthZSet..ctor",

                /// <remarks>
                /// Все последующие проявления проблемы - с одним и тем же стеком
                /// только кол-во кадров одного из операндов отличается
                /// </remarks>
                "NorveVia.UI.Core.Services.Sha2HashProvider",

                "NorveVia.UI.Platform.Services.ViewNavigation.UserIdRetriever.GetIsCurrentUserAdmin",
            });

        // KisExcludedSignature2 is combined here through its constant; StylusLogic is given as a
        // bare type name.
        ExcludedNullReferenceExceptionSignatures = ExcludedNullReferenceExceptionSignatures
            .CombineStringsDistinct(new[]
            {
                "System.Windows.Input.StylusLogic",

                "System.Net.Connection.SyncRead",

                "NorveVia.UI.Common.PerfCounters.PerfCounterFactory.TryCreateFromEnglish",

                "System.Windows.Documents.TextServicesHost.OnUnregisterTextStore",

                KisExcludedSignature2,

                "NorveVia.Platform.UI.Bootstrapping.MainViewsWarmupStepBase.JitAndRegister",

                "NorveVia.UI.Core.Performance.PreloadingWindow.PreloadAsync",
            });

        // KisExcludedSignature1 enters here, the only list that uses it.
        ExcludedConfigurationErrorsExceptionSignatures = ExcludedConfigurationErrorsExceptionSignatures
            .CombineStringsDistinct(new[]
            {
                "System.Configuration.ClientConfigurationSystem.EnsureInit",

                "System.Windows.Documents.TextEditorCopyPaste.OnQueryStatusPaste",

                KisExcludedSignature1,
            });

        // PathBrowseDialogViewModelBase`1.CanReadFile is also in the argument and unauthorized
        // access lists, so it appears for three exception types.
        ExcludedIoExceptionSignatures = ExcludedIoExceptionSignatures
            .CombineStringsDistinct(new[]
            {
                "Grpc.Core.Server.CheckPortsBoundSuccessfully",

                "System.Net.Sockets.SocketAsyncEventArgs.HandleCompletionPortCallbackError",

                "PathBrowseDialogViewModelBase`1.CanReadFile",

                "Grpc.Core.Internal.PlatformApis",
            });


        // Unlike the typed Windows 7 lists around it, this list has no exception type in its name.
        ExcludedExceptionSignaturesOnWin7 = ExcludedExceptionSignaturesOnWin7.CombineStringsDistinct(new[]
        {
            "System.Windows.StaticResourceExtension.ProvideValueInternal",

            /// <remarks>
            /// Далее идет напраленный стектрейс в масштабе всей windows - так что нет смысла пробовать сделать его исключений
            /// с оглядкой на новое проявление с другим стек трейсом (идентифицирует уже более точно ситуцию - но знаем ли валидно ли его добавить в эксклуде?) и отслеживать боее точно
            /// </remarks>
            "System.Windows.FrameworkTemplate.InvalidatePropertiesOnTemplate",
            "System.Windows.FrameworkElement.ApplyTemplate",

            "NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers.ZipArchiveResourceBrowser.Read",
        });

        // PackagePart.GetStream is listed for both argument and IO exceptions on Windows 7.
        ExcludedIoExceptionSignaturesOnWin7 = ExcludedIoExceptionSignaturesOnWin7.CombineStringsDistinct(new[]
        {
            /// <remarks>
            /// with PackageHelper.PackageUriString
            /// </remarks>
            "System.IO.Packaging.PackagePart.GetStream",
        });

        // The three IVirtualDesktopManager members go only into the debug-mode list for not
        // implemented exceptions; this constructor assigns no other list for that exception type.
        ExcludedNotImplementedExceptionSignaturesDebugMode =
            ExcludedNotImplementedExceptionSignaturesDebugMode.CombineStringsDistinct(new[]
            {
                "NorveVia.UI.Platform.Services.ViewNavigation.IVirtualDesktopManager.IsWindowOnCurrentVirtualDesktop",
                "NorveVia.UI.Platform.Services.ViewNavigation.IVirtualDesktopManager.GetWindowDesktopId",
                "NorveVia.UI.Platform.Services.ViewNavigation.IVirtualDesktopManager.MoveWindowToDesktop",

                /// <remarks>
                /// подпись не факт, что будет актуальна для выбранного решения (не понятно только из за подписи или большего доступа к плагинам, но доп поля уже идут вместо зарезервированных мест)
                /// </remarks>
                "MS.Win32.UnsafeNativeMethods.ITfThreadMgr.CreateDocumentMgr",
            });

        // Startup termination names are kept in a list of their own; putting a name here adds it
        // to no other list.
        ExcludedStartupTerminationExceptionSignatures = ExcludedStartupTerminationExceptionSignatures.
            CombineStringsDistinct(new[]
            {
                "MS.Internal.Text.TextProperties.InitCommon",

                "MS.Internal.FontCache.DWriteFactory.get_SystemFontCollection",

                "MS.Internal.TextFormatting.TextFormatterImp.FormatLine",
            });

        ExcludedStartupTerminationExceptionSignaturesOnWin7 = ExcludedStartupTerminationExceptionSignaturesOnWin7
            .CombineStringsDistinct(new[]
            {
                "System.Windows.Markup.WpfXamlLoader.LoadBaml",
            });

        // A single entry, but CombineStringsDistinct is still used so the base list's contents are
        // kept.
        ExcludedUnauthorizedAccessExceptionSignatures =
            ExcludedUnauthorizedAccessExceptionSignatures.CombineStringsDistinct(new[]
            {
                "PathBrowseDialogViewModelBase`1.CanReadFile",
            });

        ExcludedComExceptionSignatures = ExcludedComExceptionSignatures.CombineStringsDistinct(new[]
        {
            "System.Windows.Media.Composition.DUCE.Channel.SyncFlush",
        });

        // Regex.Match is excluded only in this Windows 7 list for index out of range exceptions.
        ExcludedIndexOutOfRangeExceptionSignaturesOnWin7 =
            ExcludedIndexOutOfRangeExceptionSignaturesOnWin7.CombineStringsDistinct(new[]
            {
                "System.Xaml.XamlWriter.WriteNode",

                "System.Text.RegularExpressions.Regex.Match",
            });

        // Uses LINQ Concat and Distinct instead of CombineStringsDistinct because this list holds
        // Type values. Distinct keeps DevelopmentStateException once even if the base list already
        // contains it.
        ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling = ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling
            .Concat(new[] { typeof(DevelopmentStateException) })
            .Distinct();
    }
}
