namespace NorveVia.UI.Framework.Eka.NativeStructs
{
    /// <summary>
    /// Common base of the wrappers over native structs (IEkaStruct, IUnknownStruct).
    /// </summary>
    public interface INativeStruct
    {
    }
}
