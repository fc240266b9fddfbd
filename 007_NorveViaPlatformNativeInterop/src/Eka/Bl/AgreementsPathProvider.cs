/*
 * Declares the numeric feature sets and a native service that maps an agreement type and a feature
 * set to an agreement file path, or compares the agreements of two sets.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum FeatureSet : uint
{
SetUnknown = 0,
SetKscFree = 240,
SetKav = 250,
SetKis = 248,
SetKscp = 246,
SetPremium = 338,
SetZennonix = 244,
SetZennonixFs = 242,
// The migration's name for the free (non-commercial) set: the same set under another name.
NonCommercial = SetKscFree,
}

// IID = IID_IAgreementsPathEx
[Interface(Id = 4242822670u)]
public interface IAgreementsPathEx : IUnknownInterface, System.IDisposable
{
string GetAgreementPathForFeatureSet(string type, FeatureSet featureSet);
[return: MarshalAs(UnmanagedType.U1)]
bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2);
/// <summary>
/// Unlike GetAgreementPathForFeatureSet, this call reports success as a ResultCode and returns the
/// path through an out string.
/// </summary>
ResultCode GetAgreementPathEx(AgreementFilter filter, out string path);
}
}
