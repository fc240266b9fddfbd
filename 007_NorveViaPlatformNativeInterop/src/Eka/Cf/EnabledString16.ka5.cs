// The item type of the native vector that Details/Vectors.cs wraps as EnabledString16List. No interop file declares
// it in this namespace (a Pelnelix-side wrapper of that name stands in Pelnelix/ControlFeatures/EnabledString16.cs), and no caller reads its fields yet, so only the wrapper's shape
// is written; the code gives no native struct id for it, so it takes none of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Cf
{
    public partial class EnabledString16 : EkaStruct, IUnknownStruct
    {
        protected unsafe EnabledString16(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
    }
}
