/*
 * Presents a native object as IAgreementsPath through BaseProxy. All three path lookups throw the
 * exception from NativeObjectCall.Absent() instead of producing a path.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform;

  internal class AgreementsPathProxy : BaseProxy, IAgreementsPath
  {
    internal unsafe AgreementsPathProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }

    /// <summary>
    /// The out path stays unassigned, since the throw happens before any statement could set it.
    /// </summary>
    global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsPath.GetAgreementPath(string @type, out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

    /// <summary>
    /// The result is the same exception whether or not version holds a value, and whatever the
    /// other four strings are, including null or empty ones.
    /// </summary>
    string global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsPath.GetAgreementPathForInstallation(string @docFolder, string @localization, string @type, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @version, string @agreementSubpath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

    global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsPath.GetAgreementPath2(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementFilter @filter, out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
