using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Framework.Enumerables;


#nullable enable

namespace NorveVia.UI.Core.Services
{
    /// <summary>
    ///     Cloud Core 的 SSO 配置提供类
    /// </summary>
    public abstract class CoreSsoOptionsProvider : ISsoOptionsProvider
    {
        private readonly ISsoEnvironment _environment;

        /// <summary>
        ///     构造方法
        /// </summary>
        /// <param name="environment">单点登录环境配置</param>
        /// <exception cref="ArgumentNullException"><paramref name="environment"/> 为 <see langword="null"/>.</exception>
        public CoreSsoOptionsProvider(ISsoEnvironment environment)
        {
            _environment = Guard.EnsureArgumentIsNotNull(environment);
        }

        /// <summary>
        ///     是否打开 OpenId SSO
        /// </summary>
        /// <returns>
        ///     是否打开
        /// </returns>
        public abstract bool IsOpenIdSingleSignOnEnabled();

        /// <summary>
        ///     获取当前运行环境提供的单点登录配置
        /// </summary>
        public SsoProviders AvailableSsoProviders
        {
            get
            {
                // When SsoOptions does not parse as a SsoProviders value (for example null or an
                // unknown name), every provider is offered by default instead of none.
                if (!Enum.TryParse(_environment.SsoOptions, out SsoProviders ssoProviders))
                {
                    // Starts from the flag value with all members set, so the feature switches
                    // below can only narrow the set.
                    ssoProviders = EnumOperations.GetFlagWithAllMembers<SsoProviders>();
                }

                // The switches are applied after parsing, so a provider listed in SsoOptions is
                // still removed when its switch is off.
                if (!IsYandexSsoFeatureFlagEnabled())
                {
                    // Clearing a bit that is already clear leaves the value unchanged, so this is
                    // harmless when Yandex was never listed.
                    ssoProviders &= ~SsoProviders.Yandex;
                }

                if (!IsVkSsoFeatureFlagEnabled())
                {
                    ssoProviders &= ~SsoProviders.Vk;
                }

                // The value is recomputed on every read, so changes to the settings or switches
                // show up on the next read.
                return ssoProviders;
            }
        }

        /// <summary>
        ///     指示 Yandex 单点登录的开关是否开启
        /// </summary>
        /// <returns>
        ///     是否开启
        /// </returns>
        protected abstract bool IsYandexSsoFeatureFlagEnabled();

        /// <summary>
        ///     指示 VK 单点登录的开关是否开启
        /// </summary>
        /// <returns>
        ///     是否开启
        /// </returns>
        protected abstract bool IsVkSsoFeatureFlagEnabled();
    }
}
