using NorveVia.Platform.UI.Shell.Performance;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Lists the modules this application preloads and prefetches at start-up, on top of the base
    /// provider's defaults.
    /// </summary>
    public class DravezaPreloadedModulesProvider : BasePreloadedModulesProvider
    {
        /// <summary>
        /// Loaded before everything in the second-priority list.
        /// </summary>
        protected override string[] CustomModulesForPreloadInFirstPriority { get; } =
        [
            "evvivo.draveza.ui.loader.dll",
            "evvivo.platform.nativeinterop.dll"
        ];

        /// <summary>
        /// Entries such as CoreLib, wpfgfx_cor3, gdi32full, shell32 and coreclr are listed mainly
        /// so that their opened events are ignored, as the comments below explain, rather than for
        /// load speed.
        /// </summary>
        protected override string[] CustomModulesForPreloadInSecondPriority { get; } =
        [
            "evvivo.ui.framework.dll",
            "evvivo.ui.framework.uikit.dll",
            "evvivo.ui.framework.uikit.b2c.dll",
            "evvivo.ui.framework.uikit.media.lanrotor.dll", // UiKit Media module from same team
            "evvivo.ui.core.dll",
            "evvivo.ui.core.netlegacy.dll",
            "evvivo.ui.common.dll",
            "evvivo.ui.common.netlegacy.dll",
            "evvivo.ui.core.visuals.dll",

            "evvivo.draveza.ui.shell.dll",
            "evvivo.draveza.ui.shell.netlegacy.dll",
            "evvivo.draveza.ui.visuals.dll",

            //wpf asm
            "WindowsBase.dll",   //every wpf application!
            "System.Xaml.dll",

            "evvivo.platform.localization.core.dll",
            "evvivo.ui.platform.services.dll",
            "evvivo.ui.platform.services.netlegacy.dll",
            "evvivo.draveza.ui.dll",

            // Prism
            "PresentationFramework.dll",
            "PresentationFramework.Aero2.dll",
            "PresentationFramework-SystemXml.dll",
            "Prism.dll",
            "Prism.Wpf.dll",

            // Libs
            "QrCodeCreator.dll", // QR code 
            "CommonServiceLocator.dll", // ioc container

            // plugins
            "evvivo.draveza.ui.backup.dll",
            "evvivo.draveza.ui.balloons.dll",

            //UiEmbeddedApp
            "System.Drawing.dll",

            //Nemerle packages is for stoplist editor pluign
            "Nemerle.Peg.dll",

            //Additional wpf assemblies
            "UIAutomationTypes.dll",
            "UIAutomationProvider.dll",

            //Ipm UI
            "evvivo.ui.platform.ipm.dll",

            //Balloons UI
            "evvivo.ui.platform.balloons.dll",

            //UiContainer from evvivo.PlatformUI
            "evvivo.ui.platform.views.dll",
            
            // Will be used by QuarantineViewModel for binding to ObservableCollection<DataRow>
            "System.Data.dll",
            
            // will be used by app=lic content view loader
            "System.Xml.Linq.dll",

            //OpenRa
            "WindowsFormsIntegration.dll",

            // Ignore DOT_NET_ASSEMBLY_OPENED events for following hot assemblies.
            // Most often non-core assemblies are opened just before some window want to show,
            // and mostly user can already clicked something, so we don't need to preload it here.
            // Ignoring this event also helps to skip redundant calls in AppLicenseHelper.
            "System.Private.CoreLib.dll", // notification about opened CoreLib event brings a lot of AppLicense calls
            "wpfgfx_cor3.dll", // ignore hot WPF rendering assemblies, does not matter for license
            "gdi32full.dll",

            "System.Linq.Expressions.dll",
            "System.Data.Common.dll",     // dependcy of System.Data.dll
            "evvivo.ui.platform.reports.model.dll",
            "System.Private.DataContractSerialization.dll",
            "Microsoft.CSharp.dll",

            // In most common case shell32.dll is loaded during the some early runtime khooks
            // It may slowdown entire application up to 500ms if app lic catches awe influenced with this dll's loading
            // Do not use this technique in other cases! this exceptional case is very critical one!
            // Actually most expensive operation here is koptgfltr.dll to hook dpi aware measurements correction
            // (because it uses awe integration while it thinks we are not dpi aware)
            "shell32.dll",
            "coreclr.dll" // A lot of queries from core clr, so ignore it
        ];

        /// <summary>
        /// Names here are matched to files for prefetch; several also appear in the priority lists,
        /// and some differ only in letter case from those entries, such as prism.dll.
        /// </summary>
        protected override string[] CustomPrefetchModules { get; } = new[]
        {
            "coreclr.dll",
            "DirectWriteForwarder.dll",
            "DWrite.dll",
            "gdi32.dll",
            "gdi32full.dll",
            "icu.dll",
            "evvivo.draveza.bl.contracts.dll",
            "evvivo.draveza.bl.dll",
            "evvivo.draveza.ui.dll",
            "evvivo.draveza.ui.loader.dll",
            "evvivo.draveza.ui.shell.dll",
            "evvivo.draveza.ui.shell.netlegacy.dll",
            "evvivo.draveza.ui.visuals.dll",
            "evvivo.platform.nativeinterop.dll",
            "evvivo.platform.ui.dll",
            "evvivo.platform.ui.netlegacy.dll",
            "evvivo.platform.ui.shell.dll",
            "evvivo.platform.ui.shell.netlegacy.dll",
            "evvivo.ui.common.dll",
            "evvivo.ui.common.netlegacy.dll",
            "evvivo.ui.core.dll",
            "evvivo.ui.core.netlegacy.dll",
            "evvivo.ui.core.visuals.dll",
            "evvivo.ui.platform.ipm.dll",
            "evvivo.ui.platform.services.dll",
            "evvivo.ui.platform.services.netlegacy.dll",
            "evvivo.ui.framework.dll",
            "evvivo.ui.framework.eka.dll",
            "evvivo.ui.framework.uikit.dll",
            "evvivo.ui.framework.uikit.b2c.dll",
            "Microsoft.Win32.Registry.dll",
            "msctf.dll",
            "msctfui.dll",
            "PresentationCore.dll",
            "PresentationFramework-SystemData.dll",
            "PresentationFramework.dll",
            "PresentationNative_cor3.dll",
            "prism.dll",
            "prism.wpf.dll",
            "product_metainfo.dll",
            "sechost.dll",
            "sharpvectorcss.netcore.dll",
            "System.Collections.Concurrent.dll",
            "System.Collections.dll",
            "System.Collections.Immutable.dll",
            "System.Collections.NonGeneric.dll",
            "System.Collections.Specialized.dll",
            "System.ComponentModel.EventBasedAsync.dll",
            "System.ComponentModel.Primitives.dll",
            "System.ComponentModel.TypeConverter.dll",
            "System.Diagnostics.TraceSource.dll",
            "System.Drawing.Primitives.dll",
            "System.IO.Packaging.dll",
            "System.Linq.dll",
            "System.ObjectModel.dll",
            "System.Private.CoreLib.dll",
            "System.Private.DataContractSerialization.dll",
            "System.Private.Uri.dll",
            "System.Private.Xml.dll",
            "System.Runtime.InteropServices.dll",
            "System.Text.RegularExpressions.dll",
            "System.Threading.dll",
            "System.Windows.Forms.dll",
            "System.Windows.Forms.Primitives.dll",
            "System.Xaml.dll",
            "TextInputFramework.dll",
            "TextShaping.dll",
            "twinapi.dll",
            "WindowsBase.dll",
            "wow64win.dll",
            "wpfgfx_cor3.dll",
        };
    }
}
