/*
 * Three change kinds: Added (0), Updated (1) and Deleted (2).
 */
namespace NorveVia.UI.Core.Extensions;

public enum DiffAction
{
    Added,
    Updated,
    Deleted,
}
