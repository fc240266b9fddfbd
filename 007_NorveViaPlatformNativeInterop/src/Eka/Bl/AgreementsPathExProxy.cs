/*
 * Wraps a native object pointer and a service locator in a managed proxy for IAgreementsPathEx.
 * The constructor hands both pointers to BaseProxy. Each of the three interface members is
 * implemented explicitly and throws the exception returned by NativeObjectCall.Absent(), so none
 * of them produces a path, an equality result or a ResultCode.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal unsafe class AgreementsPathExProxy
        : BaseProxy
        , IAgreementsPathEx
    {
        /// <summary>
        /// Both pointers go straight to BaseProxy, and this class stores nothing of its own.
        /// </summary>
        internal  AgreementsPathExProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IAgreementsPathEx.GetAgreementPathForFeatureSet(string @type, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet @featureSet) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IAgreementsPathEx.AreAgreementsEqual(string @type, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet @featureSet1, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet @featureSet2) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because the body throws first, the out path is never assigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IAgreementsPathEx.GetAgreementPathEx(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementFilter @filter, out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
