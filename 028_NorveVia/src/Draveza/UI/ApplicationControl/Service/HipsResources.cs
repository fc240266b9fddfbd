/*
 * Gives lookup over the resource tree held in a CHipsSettings instance. It walks the tree
 * depth-first from Settings.Resource through each node's Childs.
 */
using NorveVia.UI.Framework.Guards;
using System.Linq;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public sealed class HipsResources
{
    private readonly CHipsSettings _settings;

    public HipsResources(CHipsSettings hipsSettings)
    {
        Guard.ArgumentIsNotNull(hipsSettings);

        _settings = hipsSettings;
    }


    public CHipsSettings Settings => _settings;

    public void AddResource(Resource parent, Resource child)
    {
        // Delegates to ResourceExtension.AddResource.
        ResourceExtension.AddResource(parent, child);
    }

    public bool ContainsResource(uint id)
    {
        // Stops at the first node whose id matches.
        return Traverse.AsDepthFirst(_settings.Resource, r => r.Childs)
            .Any(resource => resource.Id == id);
    }

    public Resource FindResource(uint id)
    {
        // First throws InvalidOperationException when no node has the id. If ids repeat, the first
        // one in traversal order wins, and children are visited last-to-first.
        return Traverse.AsDepthFirst(_settings.Resource, r => r.Childs)
            .First(resource => resource.Id == id);
    }

    public Resource FindResource(string name)
    {
        // Unlike the id overload, this returns null when no name matches. Names are compared with
        // string equality, so case matters.
        return Traverse.AsDepthFirst(_settings.Resource, r => r.Childs)
            .FirstOrDefault(resource => resource.Name == name);
    }
}
