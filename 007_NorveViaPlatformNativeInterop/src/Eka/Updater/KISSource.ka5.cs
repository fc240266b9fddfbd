// The item type of the native vector that Details/Vectors.cs wraps as KISSourceList. No interop file declares
// it in this namespace, and no caller reads its fields yet, so only the wrapper's shape
// is written; the code gives no native struct id for it, so it takes none of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Updater
{
    public partial class KISSource : EkaStruct, IUnknownStruct
    {
        protected unsafe KISSource(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
    }
}
