using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;

#if NET5_0_OR_GREATER
#else
#endif

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Represents a unified Registry Scanner task structure, used both for settings an for statistics
    /// </summary>
    [NativeStructInfo(Id = 0xd011bf34u, Size     = 52u)]
    public partial class RegistryScanTaskSettings : TaskSettings
    {
        /// <summary>
        /// Gets or sets the execution type.
        /// </summary>
        [Field(Index  = 6u, Offset = 48u, ElemSize  = 4u, Scope  = UsageScope.Public, Flags =    FieldFlags.Nullable)]
        public virtual uint executionMode
        {
            get => Holder.GetUInt32(48U);

            set => Holder.SetUInt32(value, 48U);
        }
    }
}
