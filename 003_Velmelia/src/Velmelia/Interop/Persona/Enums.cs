namespace Velmelia.Interop.Persona
{
  /// <summary>
  /// The application type.
  /// </summary>
  public enum AppType
  {
    /// <summary>
    /// Studio is zero, so it cannot be tested as a flag bit.
    /// </summary>
    Studio = 0,
    Painter = 1,
    Publisher = 2,
    /// <summary>
    /// Values skip 3, so 1, 2, 4 and 8 form separate bits.
    /// </summary>
    Designer = 4,
    Photo = 8,
  }

  /// <summary>
  /// Defines the default categories supported by the home screen.
  /// </summary>
  public enum MainCategoryType
  {
    MyAccount = 0,
    Presets   = 1,
    Templates = 2,
    Recents   = 3,
    Lessons   = 4,
    Open      = 5,
    /// <summary>
    /// Learn and Purchases jump to 20 and 21, leaving 6 to 19 unused.
    /// </summary>
    Learn     = 20,
    Purchases = 21,
  }
}
