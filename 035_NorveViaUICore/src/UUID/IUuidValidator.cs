/*
 * Checks a UUID given as bytes and exposes an error message.
 */
namespace NorveVia.UI.Core.UUID;

public interface IUuidValidator
{
    string ErrorMessage { get; }

    bool IsSatisfied(byte[] uuid);
}
