namespace NorveVia.UI.Core.Services
{
    /// <summary>
    ///     单点登录环境配置
    /// </summary>
    public interface ISsoEnvironment
    {
        /// <summary>
        ///     SSO Options
        /// </summary>
        string SsoOptions { get; }
    }
}
