namespace NorveVia.Platform.NativeInterop.Eka.BlMock {
  using System;
  using Details;
  using UI.Framework.Eka.NativeServices;

  /// <summary>
  /// This Id is matched against the native interface. Derived providers such as
  /// IHtmlStubProviderCommon inherit its metadata getter and disposal.
  /// </summary>
  [Interface(Id = 0xE1C53396)]
  public interface IResolverMetadataProvider : IUnknownInterface, IDisposable {
    ResolverMetadata GetResolverMetadata();
  }
}
