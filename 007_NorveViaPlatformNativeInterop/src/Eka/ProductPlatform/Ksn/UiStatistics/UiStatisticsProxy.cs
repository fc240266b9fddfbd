using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics {
    using NativeLayouts.ProductPlatform.Ksn.UiStatistics;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy for the native UI statistics interface, holding object and service locator
  /// through BaseProxy.
  /// </summary>
  internal class UiStatisticsProxy : BaseProxy, IUiStatistics
  {
    internal unsafe UiStatisticsProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics.PageNavigationEvent(string @fullName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics.ClickEvent(string @fullName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics.AlertEvent(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.AlertInfo @info, global::System.Collections.Generic.IList<byte> @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics.SettingChangedEvent(string @name, object @from, object @to) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics.NotificationEvent(uint @notificationId, global::System.Collections.Generic.IList<byte> @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
