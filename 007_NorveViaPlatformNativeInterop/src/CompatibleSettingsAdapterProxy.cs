/*
 * Gives managed code the ICompatibleSettingsAdapter view of a native object held by BaseProxy. It
 * reads and applies settings by numeric id or by task id, and maps between settings and a
 * SettingsLevel. Settings travel as EkaStruct values, and outcomes are typed Eka.ResultCode. Every
 * method is an explicit interface implementation that throws the exception from
 * NativeObjectCall.Absent(), so no ResultCode is returned and no out value reaches the caller.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.CompatibilityLayer
	{
		internal class CompatibleSettingsAdapterProxy: Details.BaseProxy,ICompatibleSettingsAdapter {

			internal unsafe CompatibleSettingsAdapterProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.GetSettings(uint @id, out global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.ApplyUnlockedSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes the same uint id as GetSettings plus a SettingsLevel; the out settings never
        /// reaches the caller because the body throws.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.GetSettingsByLevel(uint @id, global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.SettingsLevel @level, out global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Parameter roles are reversed from GetSettingsByLevel: an EkaStruct goes in and a
        /// SettingsLevel comes out.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.GetLevelBySettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings, out global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.SettingsLevel @level) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetTaskSettings and ApplyTaskSettings are keyed by a string taskId instead of a uint id;
        /// both throw like the rest.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.GetTaskSettings(string @taskId, out global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsAdapter.ApplyTaskSettings(string @taskId, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
