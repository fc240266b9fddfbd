/*
 * Presents a native object as IIpmStatistics through BaseProxy; the pointer and service locator go
 * straight to the base constructor. Each of the five event-reporting members throws the exception
 * from NativeObjectCall.Absent(), so no show, interaction, button or read event yields a bool
 * result.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm {
    using NativeLayouts.ProductPlatform.Bl.Statistics.Ipm;
    using NativeLayouts;

  internal class IpmStatisticsProxy : BaseProxy, IIpmStatistics
  {
    internal unsafe IpmStatisticsProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// contentType and contentId are not read. Any LicenseNotificationType, with any contentId
        /// including null, leads to the same throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IIpmStatistics.IpmContentShowEvent(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.LicenseNotificationType @contentType, string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IIpmStatistics.IpmContentInteractEvent(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.LicenseNotificationType @contentType, string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The custom-button show and click members take the same two strings and behave the same
        /// way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IIpmStatistics.IpmCustomButtonShowEvent(string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IIpmStatistics.IpmCustomButtonClickEvent(string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A null or empty contentIds list gets no special treatment; the method throws before
        /// inspecting it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IIpmStatistics.IpmContentReadEvent(global::System.Collections.Generic.IList<string> @contentIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
