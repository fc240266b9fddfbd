namespace NorveVia.Platform.NativeInterop.Eka;

public partial class RemoteServiceLocator
{
    /// <summary>
    /// Over the product's service locators, as its base ServiceLocator is made (054's half of
    /// this class, EkaMountsvcentralpartyuies.generated.cs, is partial too).
    /// </summary>
    public unsafe RemoteServiceLocator(void* nativeServiceLocatorForResolve, void* nativeServiceLocatorForCreateLocalObjects)
        : base(nativeServiceLocatorForResolve, nativeServiceLocatorForCreateLocalObjects)
    {
    }
}
