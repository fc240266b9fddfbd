namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// The colour of a status bullet. The members are those its callers name.
    /// </summary>
    public enum StatusBulletType
    {
        Success,
        Warning,
        Error
    }
}
