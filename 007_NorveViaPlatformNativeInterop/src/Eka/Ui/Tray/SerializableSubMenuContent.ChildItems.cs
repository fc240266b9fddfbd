// The child list the Equals of SerializableSubMenuContent.cs reads and its file does not hold.
// Offset inferred: the native layout (ui.tray) gives the node 96 bytes and its embedded SubMenuItem 64,
// so the list of child nodes follows the item at 64.
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Tray
{
    using NorveVia.Platform.NativeInterop.Details;

    public partial class SerializableSubMenuContent
    {
        public unsafe global::System.Collections.Generic.IList<SerializableSubMenuContent> ChildItems
        {
            get
            {
                void* pointer = (byte*)GetNativeValue() + 64;
                var result = new SerializableSubMenuContentVector(new StructHolderFieldReference(m_holder, pointer));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
