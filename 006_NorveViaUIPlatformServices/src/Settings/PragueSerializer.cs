/*
 * Converts a PragueStruct to a byte array and back, after checking the argument, by calling the
 * NativeInterop serialization extension methods.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Prague;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Settings;

public class PragueSerializer : IPragueSerializer
{
    public byte[] Serialize( PragueStruct pragueStructure )
    {
        Guard.ArgumentIsNotNull( pragueStructure );

        return pragueStructure.Serialize();
    }

    public PragueStruct Deserialize( ICollection<byte> blob )
    {
        Guard.ArgumentIsNotNull( blob );

        // Any byte collection is accepted, including one that is not an array.
        return blob.Deserialize();
    }
}
