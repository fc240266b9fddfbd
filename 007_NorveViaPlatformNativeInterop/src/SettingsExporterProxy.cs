/*
 * Implements ISettingsExporter on a native object via BaseProxy, with one export method per kind
 * of list. Scan exclusions and trusted applications each come with exclusion groups; the other
 * methods cover trusted devices, heuristic groups, and file and registry monitor rules. Each
 * method takes a destination filePath string and its items as IList, and declares an
 * Eka.ResultCode result. Every body throws the exception from NativeObjectCall.Absent(), so no
 * method reads its lists or uses filePath.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.CompatibilityLayer
	{
		internal class SettingsExporterProxy: Details.BaseProxy,ISettingsExporter {

			internal unsafe SettingsExporterProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        /// <summary>
        /// Scan exclusions travel with an ExclusionGroup list, the same group type that
        /// ExportTrustedApplications takes.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter.ExportScanExclusions(string @filePath, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> @scanExclusions, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> @groups) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter.ExportTrustedApplications(string @filePath, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> @trustedApps, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> @groups) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Trusted devices, AAC heuristic groups and monitor rules each take a single list with no
        /// group argument.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter.ExportTrustedDevices(string @filePath, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice> @trustedDevices) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter.ExportAACExclusions(string @filePath, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicGroup> @heuristics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Like the other exports, the body throws before filePath is used, so an empty or null
        /// path raises the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter.ExportFileAndRegistryMonitorRules(string @filePath, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule> @monitorRules) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
