/*
 * Exposes a native object as IUninstallSurveyNotifier through BaseProxy. SurveyStarted and
 * SurveyCompleted both throw the exception that NativeObjectCall.Absent() builds, so neither
 * returns a bool to its caller.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {

    using NativeLayouts;
    using NativeLayouts.Bl;

  internal class UninstallSurveyNotifierProxy : BaseProxy, IUninstallSurveyNotifier
  {
    internal unsafe UninstallSurveyNotifierProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUninstallSurveyNotifier.SurveyStarted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUninstallSurveyNotifier.SurveyCompleted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
