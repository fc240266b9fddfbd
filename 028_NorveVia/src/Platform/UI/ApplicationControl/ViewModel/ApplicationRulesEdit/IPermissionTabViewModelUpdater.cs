/*
 * Declares setters that pass in ResourceViewModel instances for the video camera and audio source
 * open privileges.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

namespace NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public interface IPermissionTabViewModelUpdater
    {
        void SetOpenVideoCamSourcePrivilege(ResourceViewModel openVideoCamSourcePrivilege);
        void SetOpenAudioSourcePrivilege(ResourceViewModel openAudioSourcePrivilege);
    }
}
