// The item type of the native vector that Details/Vectors.cs wraps as WebAvRuleList. No interop file declares
// it, and no caller in this assembly reads its fields yet, so only the wrapper's shape is written;
// the code gives no native struct id for it, so it takes none of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv
{
    public partial class Rule : EkaStruct, IUnknownStruct
    {
        protected unsafe Rule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
    }
}
