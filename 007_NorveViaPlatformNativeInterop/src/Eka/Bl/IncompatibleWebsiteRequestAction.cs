/*
 * Values are implicit: NoAction 0, AddToExclusionList 1, Ignore 2, stored as uint.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public enum IncompatibleWebsiteRequestAction : uint
    {
        NoAction,
        AddToExclusionList,
        Ignore
    }
}
