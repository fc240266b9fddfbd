namespace NorveVia.UI.Framework.Pelnelix.NativeStructs
{
    /// <summary>
    /// Marks the generated wrappers over native pelnelix structs.
    /// </summary>
    public interface IUnknownStruct
    {
    }
}
