namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// A registry key or value choice: the view writes the chosen item back and confirms.
    /// </summary>
    public class RegistryItemObject : ConfirmationObject
    {
        public RegistryItem RegistryItem { get; set; }
    }
}
