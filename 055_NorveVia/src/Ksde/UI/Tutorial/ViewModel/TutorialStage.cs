namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    public enum TutorialStage
    {
        /// <summary>
        /// Unknown is 0, so an unset stage reads as Unknown. The other stages are numbered by their
        /// position.
        /// </summary>
        Unknown = 0,

        // ----- Tutorial Slides ----- 
        // A number of tutorial slides depends on login state and current license status

        // New user or user without license
        Slide1,

        // Premium features help, slides 2 and up are visible only when user has license 
        Slide1_UnlimitedTraffic,
        /// <summary>
        /// Variants of Slide1 that each focus on one premium feature.
        /// </summary>
        Slide1_Regions,
        Slide1_KillSwitch,
        Slide1_MultiDeviceSubscription,
        Slide1_SplitTunneling,
        

        // Licensed user
        Slide2,
        /// <summary>
        /// Stages are numbered by position, so inserting one renumbers all the stages after it.
        /// </summary>
        Slide3,
        Slide4,
        Slide5,
        
        // Licensed user or anonymous with license
        Slide6,

        // Not logged in user
        Slide7,
        Slide8,
    }
}
