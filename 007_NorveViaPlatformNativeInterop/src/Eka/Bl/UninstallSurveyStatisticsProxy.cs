/*
 * Exposes a native object as IUninstallSurveyStatistics through BaseProxy. SendStatistics throws
 * the exception from NativeObjectCall.Absent() for any surveyId and SurveyAnswer, so its arguments
 * are never read and no bool comes back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {

    using NativeLayouts;
    using NativeLayouts.Bl;

  internal class UninstallSurveyStatisticsProxy : BaseProxy, IUninstallSurveyStatistics
  {
    internal unsafe UninstallSurveyStatisticsProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUninstallSurveyStatistics.SendStatistics(ulong @surveyId, global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SurveyAnswer @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
