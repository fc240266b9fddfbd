// Written from its two subclasses (the network-found and devices-found prompts), which name it as their base; no file declares
// it. It adds no field of its own: both subclasses' fields start at 1224, where those of AskObjectAction's direct subclasses
// start. The code gives it no struct id, so it carries no NativeStructInfo (each subclass has its own).
namespace NorveVia.Platform.NativeInterop.Structs
{
    public class HomeDeviceProtectionAskAction : AskObjectAction
    {
    }
}
