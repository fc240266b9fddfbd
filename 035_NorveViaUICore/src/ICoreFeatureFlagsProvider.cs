/*
 * Read-only feature switches: single sign-on overall, per provider (Yandex, VK, OpenID), and
 * UseUcpAuth4Protocol.
 */
namespace NorveVia.UI.Core;

public interface ICoreFeatureFlagsProvider
{
    bool IsSingleSignOnEnabled { get; }
    bool IsYandexSingleSignOnEnabled { get; }
    bool IsVkSingleSignOnEnabled { get; }
    bool IsOpenIdSingleSignOnEnabled { get; }
    bool UseUcpAuth4Protocol { get; }
}
