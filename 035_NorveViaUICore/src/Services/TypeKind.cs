/*
 * Value kind flags with no zero member; All combines String, Numeric, Enum and Bool, giving 15.
 */
using System;

namespace NorveVia.UI.Core.Services;

[Flags]
public enum TypeKind
{
    String = 1,
    Numeric = 2,
    Enum = 4,
    Bool = 8,
    All = String | Numeric | Enum | Bool
}
