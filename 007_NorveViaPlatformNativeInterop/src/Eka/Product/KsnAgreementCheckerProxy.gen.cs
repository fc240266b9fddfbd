/*
 * Exposes a native object as IKsnAgreementChecker. Its four members each throw the exception
 * returned by NativeObjectCall.Absent(), so no approval check, policy answer or confirmation ever
 * returns a bool.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
internal class KsnAgreementCheckerProxy : BaseProxy, IKsnAgreementChecker {
    internal unsafe KsnAgreementCheckerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The ref agreementChanged flag keeps the caller's value, since the method throws before
        /// assigning it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementChecker.IsNeedKsnApproval(ref bool @agreementChanged) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementChecker.IsKsnAgreementSupportedByPolicy() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// An empty or null confirmServices list gets the same exception as a full one, because the
        /// list is not read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementChecker.ConfirmKsnServices(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.ConfirmServiceData> @confirmServices) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementChecker.ConfirmLicenseAgreement(KsnLicenseType @type, global::System.DateTime @installData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
