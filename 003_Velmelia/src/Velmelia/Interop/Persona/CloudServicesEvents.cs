namespace Velmelia.Interop.Persona
{
  /// <summary>
  /// The named delegate type for handling the CloudSvcsBeginRegistrationFailed event.
  /// </summary>
  public delegate void CloudSvcsBeginRegistrationFailedHandler(object sender, CloudSvcsBeginRegistrationFailedEventArgs e);

  /// <summary>
  /// The named delegate type for handling the CloudSvcsBeginRegistrationSucceeded event.
  /// </summary>
  public delegate void CloudSvcsBeginRegistrationSucceededHandler(object sender, CloudSvcsBeginRegistrationSucceededEventArgs e);

  /// <summary>
  /// The named delegate type to handling the CloudSvcsCompleteRegistrationFailed event.
  /// </summary>
  public delegate void CloudSvcsCompleteRegistrationFailedHandler(object sender, CloudSvcsCompleteRegistrationFailedEventArgs e);

  /// <summary>
  /// The named delegate type to handling the CloudSvcsCompleteRegistrationSucceeded event.
  /// </summary>
  public delegate void CloudSvcsCompleteRegistrationSucceededHandler(object sender, CloudSvcsCompleteRegistrationSucceededEventArgs e);
}
