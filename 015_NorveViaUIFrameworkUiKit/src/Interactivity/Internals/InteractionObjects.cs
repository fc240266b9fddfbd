namespace NorveVia.UI.Framework.UiKit.Interactivity.Internals
{
    public sealed class InteractionObjects : IInteractionObjects
    {
        public void HandleAll()
        {
            foreach (var interactionObject in InteractionObject.GetActive())
            {
                interactionObject.Handle();
            }
        }
    }
}
