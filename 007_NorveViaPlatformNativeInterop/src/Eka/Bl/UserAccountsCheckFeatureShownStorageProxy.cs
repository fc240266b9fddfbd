/*
 * Binds IUserAccountsCheckFeatureShownStorage to a native object through BaseProxy. Both the query
 * method and the save method throw the exception returned by NativeObjectCall.Absent(), so no
 * shown flag is read or stored through this proxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal partial class UserAccountsCheckFeatureShownStorageProxy : BaseProxy, IUserAccountsCheckFeatureShownStorage
  {
      internal unsafe UserAccountsCheckFeatureShownStorageProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountsCheckFeatureShownStorage.IsFeatureShownToUser(global::NorveVia.Platform.NativeInterop.Eka.Bl.RegionRestrictedFeature @feature) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// wasShown is never examined; true and false both lead to the same exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountsCheckFeatureShownStorage.SaveFeatureShownToUser(global::NorveVia.Platform.NativeInterop.Eka.Bl.RegionRestrictedFeature @feature, bool @wasShown) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
