/*
 * Marks native structs that can deep-copy themselves. StructuralEquals treats such values as
 * unequal unless Equals already matched them.
 */
namespace NorveVia.UI.Framework.Eka.NativeStructs
{
    public interface IEkaStruct : INativeStruct
    {
        IEkaStruct DeepCopyEkaStruct();
    }

    public interface IUnknownStruct : INativeStruct
    {
        IUnknownStruct DeepCopyStruct();
    }
}
