/*
 * Runs several bootstrappers as one: Run calls Run on each child passed to the constructor, and an
 * empty argument list makes Run do nothing.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class CompositeBootstrapper : IBootstrapper
    {
        private readonly IBootstrapper[] _bootstrappers;
        
        public CompositeBootstrapper(params IBootstrapper[] bootstrappers)
        {
            _bootstrappers = bootstrappers.EnsureArgumentIsNotNull(nameof(bootstrappers));
        }

        public void Run()
        {
            _bootstrappers.ForEach(b => b.Run());
        }
    }
}
