/*
 * Exposes a read-only flag telling whether the object is still loading.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public interface ILoading
{
    bool IsLoading { get; }
}
