namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Behaviour added to every region when it is created.
    /// </summary>
    public interface IRegionBehavior
    {
        void Attach(Region region);
    }

    public interface IRegionBehaviorsRegistry
    {
        void AddBehavior(System.Func<IRegionBehavior> factory);

        void Attach(Region target);
    }
}
