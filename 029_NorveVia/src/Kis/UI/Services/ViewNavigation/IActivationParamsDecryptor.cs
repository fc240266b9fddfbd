namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Turns an activation parameter carried by a navigation link back into plain text.
    /// </summary>
    public interface IActivationParamsDecryptor
    {
        string Decrypt(string data);
    }
}
