// The resolver metadata record that IResolverMetadataProvider.GetResolverMetadata hands out and no
// file declares, written from its callers: the proxy returns it, and Module1's ToResolverMetadata
// reads it as an EkaStruct over bl_mock.ResolverMetadata. No caller reads a field of it. Id: CRC-32
// of the dotted native name bl_mock.ResolverMetadata.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock
{
    [NativeStructInfo(Id = 3219264597u)]
    public partial class ResolverMetadata : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ResolverMetadata(IStructHolder holder)
            : base(holder, 3219264597u)
        {
        }

        internal unsafe ResolverMetadata(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3219264597u)
        {
        }
    }
}
