namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// Mesh ids of home networks. A network that belongs to no mesh gets a fake mesh id: its network
    /// id behind a fixed prefix, which the UI strips again to find the network. The native side's
    /// prefix is not here; this one is the UI's own, used both to build and to strip the ids.
    /// </summary>
    public static class MeshId
    {
        private const string FakeMeshIdPrefix = "fake_mesh_";

        public static string GetFakeMeshIdPrefix() => FakeMeshIdPrefix;

        public static string CreateFakeMeshId(string networkId) => FakeMeshIdPrefix + networkId;
    }
}
