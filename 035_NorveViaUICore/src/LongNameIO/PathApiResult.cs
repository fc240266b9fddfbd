/*
 * Result of a path API call: Ok (0), InsufficientBuffer (1) or Error (2).
 */
namespace NorveVia.UI.Core.LongNameIO;

public enum PathApiResult
{
    Ok = 0,
    InsufficientBuffer = 1,
    Error = 2,
}
