/*
 * Declares the shared contract for producing HTML alert pages, and the status codes that say why a
 * certificate was judged invalid. Each alert method takes its own typed content record and returns
 * the finished page as a string. The Kes provider interface builds on this one.
 */
namespace NorveVia.Platform.NativeInterop.Eka.BlMock {
  using System;
  using Details;
  using UI.Framework.Eka.NativeServices;
  using Common;
  using Kes;

  /// <summary>
  /// The numeric Id tags this interface; IHtmlStubProvider in the Kes namespace extends it with
  /// product-specific alerts.
  /// </summary>
  [Interface(Id = 0x467D1026)]
  public interface IHtmlStubProviderCommon : IResolverMetadataProvider {
    string GetAntimalwareHtmlAlert(HtmlContentData data);
    string GetAntimalwareAntiphishingHtmlAlert(AntiphishingHtmlContentData data);
    string GetWmufAntimalwareHtmlAlert(AntimalwareHtmlContentData data);
    string GetHarmfulHtmlAlert(HarmfulHtmlContentData data);
    string GetKpsnBlackHtmlAlert(KpsnBlackHtmlContentData data);
    string GetWargamingHtmlAlert(WargamingHtmlContentData data);
    string GetJapanPoliceBlacklistHtmlAlert(JapanPoliceBlacklistHtmlContentData data);
    string GetFakeShopsHtmlAlert(FakeShopsHtmlContentData data);
  }

}

namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Common
{
  /// <summary>
  /// The base type is uint because every value has the top bit set and would overflow int. Members
  /// are grouped by their upper 16 bits, such as 0x8001 for revocation and 0x8003 for constraints
  /// and usage. The low word counts within each group.
  /// </summary>
  public enum InvalidCertificateStatus : uint
  {
    TrustIsRevoked = 0x80010001,
    UnknownRevocationStatus = 0x80010002,
    RevocationStatusIsOfflineOrStale = 0x80010003,
    IncompleteChain = 0x80020001,
    InvalidToIssueOthers = 0x80020002,
    UntrustedRoot = 0x80020003,
    SelfSigned = 0x80020004,
    InvalidSignature = 0x80020005,
    ImproperlyTimeNested = 0x80020006,
    HasNotPermittedNameConstraint = 0x80030001,
    NoIssuanceChainPolicy = 0x80030002,
    HasExcludedNameConstraint = 0x80030003,
    InvalidNameConstraints = 0x80030004,
    HasNotSupportedNameConstraint = 0x80030005,
    HasNotDefinedNameConstraint = 0x80030006,
    InvalidExtension = 0x80030007,
    InvalidPolicyConstraints = 0x80030008,
    InvalidUsage = 0x80030009,
    InvalidExpirationDate = 0x80040001,
    UnknownError = 0x80080001,
    WeakAlgorithm = 0x80080003,
    CustomRootCA = 0x80080004,
  }
}
