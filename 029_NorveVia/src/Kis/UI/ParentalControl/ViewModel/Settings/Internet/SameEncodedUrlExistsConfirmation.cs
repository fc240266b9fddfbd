namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Internet
{
  /// <summary>
  /// Asks whether <see cref="NewUrl"/> may replace <see cref="ExistingUrl"/>, an entry written differently that
  /// encodes to the same address.
  /// </summary>
  public sealed class SameEncodedUrlExistsConfirmation
  {
    public SameEncodedUrlExistsConfirmation(string newUrl, string existingUrl)
    {
      NewUrl = newUrl;
      ExistingUrl = existingUrl;
    }

    public string NewUrl { get; }

    public string ExistingUrl { get; }
  }
}
