namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl {
  using Details;
  using UI.Framework.Eka.NativeServices;
  using Generic;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The result of add application
  /// </summary>
  public enum AddApplicationResult : uint {
    /// <summary>
    /// Application has been added and the application is categorized
    /// </summary>
    AddedCategorized = 0x0,

    /// <summary>
    /// Application has been added and the application is not categorized
    /// </summary>
    AddedNotCategorized = 0x1,

    /// <summary>
    /// Application hasn't been added because it is a product module
    /// </summary>
    NotAddedKLModule = 0x2,

    /// <summary>
    /// Application has been already added
    /// </summary>
    AlreadyExists = 0x3,
  }

  /// <summary>
  /// Restriction for time range
  /// </summary>
  public enum RangeRestriction : uint {
    /// <summary>
    /// The restriction is not defined
    /// </summary>
    None = 0x0,

    /// <summary>
    /// Check only
    /// </summary>
    Check = 0x1,

    /// <summary>
    /// Deny
    /// </summary>
    Deny = 0x2,

    /// <summary>
    /// Allow
    /// </summary>
    Allow = 0x3,
  }

  /// <summary>
  /// The members are declared out of numeric order: Esrb is 1 and Pegi is 2. The numbers are what
  /// cross the native boundary, so members can be reordered freely but must not be renumbered.
  /// </summary>
  public enum RatingSystem : uint {
    /// <summary>
    /// None is 0, which is also the value of an enum field that was never set.
    /// </summary>
    None = 0x0,

    /// <summary>
    /// PEGI
    /// </summary>
    Pegi = 0x2,

    /// <summary>
    /// ESRB
    /// </summary>
    Esrb = 0x1,
  }

  /// <summary>
  /// Application enumerator
  /// </summary>
  [Details.Interface(Id = 0x40C27F0E)]
  public interface IApplicationEnumerator : UI.Framework.Eka.NativeServices.IUnknownInterface {
    /// <summary>
    /// Gets the current application.
    /// </summary>
    Application GetCurrent();

    /// <summary>
    /// Tries to advance to the next application.
    /// Returns true if successful and false if the enumerator moved past the end of the collection.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MoveNext();

    /// <summary>
    /// Sets the enumerator to its initial position
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Reset();
  }

  /// <summary>
  /// Application settings
  /// </summary>
  [Details.Interface(Id = 0xD6253403)]
  public interface IApplicationSettings : UI.Framework.Eka.NativeServices.IUnknownInterface {
    /// <summary>
    /// Gets a set of user application settings by the specified user identifier
    /// </summary>
    IUserApplicationSettings GetUserApplicationSettings(string userId);

    /// <summary>
    /// Gets a game rating system
    /// </summary>
    RatingSystem GetGameRatingSystem();

    /// <summary>
    /// Set a game rating system
    /// </summary>
    /// <param name="ratingSystem">Rating system</param>
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetGameRatingSystem(RatingSystem ratingSystem);

    /// <summary>
    /// Set a game rating system to default
    /// </summary>    
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetDefaultGameRatingSystem();
  }

  /// <summary>
  /// Describes an individual user application settings
  /// </summary>
  [Details.Interface(Id = 0x359840A6)]
  public interface IUserApplicationSettings : UI.Framework.Eka.NativeServices.IUnknownInterface {
    /// <summary>
    /// Gets a list of application categories
    /// </summary>
    System.Collections.Generic.IList<Category> GetCategories();

    /// <summary>
    /// Gets applications enumerator
    /// </summary>
    IApplicationEnumerator GetApplicationEnumerator();

    /// <summary>
    /// Sets a user restriction to the specified application
    /// </summary>
    /// <param name="applicationId">Application identifier</param>
    /// <param name="restriction">Type of restriction</param>
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetApplicationRestriction(ulong applicationId, Restriction restriction);

    /// <summary>
    /// Sets a user restriction to the applications from the specified category
    /// </summary>
    /// <param name="categoryId">Category identifier</param>
    /// <param name="isBlocked">true to block the applications from this category otherwise they will be allowed</param>
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetApplicationCategoryRestriction(Guid categoryId, [MarshalAs(UnmanagedType.U1)] bool isBlocked);

    /// <summary>
    /// Tries to add new application.
    /// Returns true if the operation was performed successfully on in other cases false (without throwing exception).
    /// </summary>
    /// <param name="path">Path to application</param>
    /// <param name="application">Added application</param>
    /// <param name="addApplicationResult">Function result</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool TryAddApplication(string path, out Application application, out AddApplicationResult addApplicationResult);

    /// <summary>
    /// Removes an application.
    /// Returns true if the operation was performed successfully on in other cases false (without throwing exception).
    /// </summary>
    /// <param name="applicationId">Application identifier</param>
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool RemoveApplication(ulong applicationId);

    /// <summary>
    /// Gets settings related to computer games control
    /// </summary>
    GameSettings GetGameSettings();

    /// <summary>
    /// Sets game settings.
    /// Ratting system should be set before calling this method via IApplicationSettings - SetGamerRatingSystem.
    /// </summary>
    /// <param name="gameSettings">Game settings</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetGameSettings(GameSettings gameSettings);

    /// <summary>
    /// Sets the field that indicates whether a control is enabled
    /// We use this field for control disable/enable without export settings
    /// </summary>
    /// <param name="enabled">True - control enabled, false - in other case</param>
    /// <returns>Returns true if function succeeded or false otherwise</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetControlEnabled([MarshalAs(UnmanagedType.U1)] bool enabled);

    /// <summary>
    /// Gets the field that indicates whether a control is enabled
    /// We use this field for control disable/enable without export settings
    /// </summary>
    /// <returns>True - control enabled, false - in other case</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetControlEnabled();
  }
}
