namespace NorveVia.Kart.UI.Registration.ViewModel
{
  public sealed partial class UserRegistrationViewModel
  {
    /// <summary>
    /// Re-reads the registration state from the service (null while it is unknown).
    /// </summary>
    private void UpdateIsUserRegistered()
    {
      ApplyIsUserRegistered(_registrationService.IsUserRegistered());
    }
  }
}
