// Stand-in constructor (kes): a new native categories tree, which the Kes application control
// category picker builds before the product fills it.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class AppCategoriesTree
    {
        public AppCategoriesTree() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0x2041_93EAu))
        {
        }
    }
}
