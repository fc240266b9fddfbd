using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
}
