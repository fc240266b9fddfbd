/*
 * Turns a ChallengeModel into read-only values for one list row, keeping the model itself for
 * later service calls.
 */
using System;
using NorveVia.Kes.UI.Services.Encryption;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel
{
  public class ChallengeItem
  {
    public ChallengeItem(ChallengeModel item)
    {
      Model = item;
      Id = item.Id;
      CreationDateTime = item.CreationDateTime;
      EncryptionType = item.Type;
      UserSid = item.UserSid;
      // Volume challenges show their encrypted file names joined by "; ", so files a.txt and b.txt
      // give "a.txt; b.txt"; every other type shows the device's friendly name.
      Information = item.Type == ChallengeEncryptionType.Volume
           ? string.Join("; ", item.EncryptedFiles)
           : item.DeviceFriendlyName;
    }

    public ulong Id { get; }
    public string Information { get; }
    public DateTime CreationDateTime { get; }
    public ChallengeEncryptionType EncryptionType { get; }
    public string UserSid { get; }
    public ChallengeModel Model { get; }
  }
}
